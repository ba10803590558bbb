#region Using Directives

using Autodesk.AutoCAD.DatabaseServices;
using REX.Bridges.Common.Bridge.Civil;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Bridge.StringExtraction;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;
using REX.Foundation.Forms.Viz.Framework;
using REX.Foundation.Framework.Mathematics;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.Serialization;

using ACAD = Autodesk.AutoCAD;
using AcGeo = Autodesk.AutoCAD.Geometry;
using AcDb = Autodesk.AutoCAD.DatabaseServices;
using AcOdm = Autodesk.Aec.Civil.DatabaseServices;
#endregion

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// The mass roadway.
	/// </summary>
	[Serializable]
	public class BMassRoadway : BMassElement,
		IBCreatableElement
	{
		#region Constructor

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="bridge"></param>
		public BMassRoadway(BBridge bridge)
			: base(bridge)
		{

		}

		#endregion

		#region Methods

		/// <summary>
		/// OnCreating
		/// </summary>
		protected override void OnCreating()
		{
			base.OnCreating();

			// The categories are preset before the end offset default is set, so the element
			// already has its roadway type.
			Preset(new BElementCategory[]
			{
				BElementCategory.BElement.Type.Roadway,
				BElementCategory.Roadway.Type.ConstantHeight,
			});
			PresetVisibleTypes(new[]
			{
				BElementCategory.Roadway.Type.ConstantHeight.ElementCategoryType
			});

			// default end offset
			EndOffsetParameter.Value = 1.25;
		}

		#endregion

		#region Serialization

		/// <summary>
		/// Deserialization constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected BMassRoadway(
			SerializationInfo info,
			StreamingContext context)
			: base(info, context)
		{ }

		#endregion

		#region BElement Overrides

		/// <summary>
		/// The supports strings.
		/// </summary>
		public override ISupportsStringsBElement AsISupportsStringsBElement
		{
			get
			{
				// A new wrapper is created on every get. It holds no state beyond the element and
				// the resource names.
				return new BMassRoadwaySupportsStrings(this);
			}
		}

		#endregion

		/// <summary>
		/// Mass roadway supports strings.
		/// </summary>
		protected class BMassRoadwaySupportsStrings : SupportsStringsBElement<BMassRoadway>
		{
			#region Private Fields

			private string _topLeftName = Strings.StringsExtraction.TopLeft;
			private string _bottomLeftName = Strings.StringsExtraction.BottomLeft;

			private string _topRightName = Strings.StringsExtraction.TopRight;
			private string _bottomRightName = Strings.StringsExtraction.BottomRight;

			private string _topCenterName = Strings.StringsExtraction.TopCenter;
			private string _bottomCenterName = Strings.StringsExtraction.BottomCenter;

			#endregion

			/// <summary>
			/// Constructor.
			/// </summary>
			/// <param name="element"></param>
			public BMassRoadwaySupportsStrings(BMassRoadway element)
				: base(element)
			{
			}

			/// <summary>
			/// The get points at cross section.
			/// </summary>
			/// <param name="cs">
			/// The cs.
			/// </param>
			/// <returns>
			/// The <see cref="IDictionary"/>.
			/// </returns>
			public override IDictionary<string, BXyz> GetPointsAtCrossSection(BCrossSection cs)
			{
				var points = new Dictionary<string, BXyz>();
				var topOffset = Element.Bridge.GetTopOffset(Element, cs, 0.0);
				var h = Element.GetHeight(cs.Station);

				// The edge distance is the cross-section distance plus this roadway's own offset.
				// For example, 5 + 0.5 gives 5.5.
				var l = cs.DistanceLeft + Element.LeftAlignmentOffset;
				var r = cs.DistanceRight + Element.RightAlignmentOffset;

				if (Element.Categories.Contains(BElementCategory.Roadway.Type.ConstantHeight))
				{
					// The right edge uses -r because right lies on the negative lateral axis. For
					// example, DistanceRight 4 plus offset 0.25 gives a point at -4.25. The bottom
					// points sit h below topOffset.
					var bottomLeft = cs.GetPoint(l, topOffset - h);
					var bottomRight = cs.GetPoint(-r, topOffset - h);
					var bottomCenter = cs.GetPoint(0.0, topOffset - h);

					var topLeft = cs.GetPoint(l, topOffset);
					var topRight = cs.GetPoint(-r, topOffset);
					var topCenter = cs.GetPoint(0.0, topOffset);

					// Dictionary.Add throws if two of the resource names are equal, so the six
					// names must stay distinct.
					points.Add(_bottomLeftName, bottomLeft);
					points.Add(_topLeftName, topLeft);

					points.Add(_topCenterName, topCenter);

					points.Add(_topRightName, topRight);
					points.Add(_bottomRightName, bottomRight);

					// Only the constant-height type gets a bottom centre point. StringNames must
					// list the same names for the same category.
					points.Add(_bottomCenterName, bottomCenter);
				}
				else
				{
					var bottomLeft = cs.GetPoint(l, topOffset - h);
					var bottomRight = cs.GetPoint(-r, topOffset - h);

					var topLeft = cs.GetPoint(l, topOffset);
					var topRight = cs.GetPoint(-r, topOffset);
					var topCenter = cs.GetPoint(0.0, topOffset);

					points.Add(_bottomLeftName, bottomLeft);
					points.Add(_topLeftName, topLeft);

					points.Add(_topCenterName, topCenter);

					points.Add(_topRightName, topRight);
					points.Add(_bottomRightName, bottomRight);
				}

				return points;
			}

			/// <summary>
			/// The string names.
			/// </summary>
			/// <returns>
			/// The <see cref="IList"/>.
			/// </returns>
			public override IList<string> StringNames()
			{
				var list = new List<string>();

				// This must match the keys that GetPointsAtCrossSection adds for the same
				// category, in the same order.
				if (Element.Categories.Contains(BElementCategory.Roadway.Type.ConstantHeight))
				{
					list.Add(_bottomLeftName);
					list.Add(_topLeftName);
					list.Add(_topCenterName);
					list.Add(_topRightName);
					list.Add(_bottomRightName);
					list.Add(_bottomCenterName);
				}
				else
				{
					list.Add(_bottomLeftName);
					list.Add(_topLeftName);
					list.Add(_topCenterName);
					list.Add(_topRightName);
					list.Add(_bottomRightName);
				}

				return list;
			}
		}

		#region Parameters Core

		private BParameter<IBLength> _EndOffsetParameterCore;

		/// <summary>
		/// Parameter defining the length of the end offset from the centerline of the bridge.
		/// </summary>
		protected BParameter<IBLength> EndOffsetParameterCore
		{
			get
			{
				if (this._EndOffsetParameterCore == null)
				{
					this._EndOffsetParameterCore = new BParameter<IBLength>(this, "RoadwayEndOffset",
						Strings.BParameterSymbol.EndOffset, "Dimensions");
					this._EndOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.
						Positive(this._EndOffsetParameterCore));
					// The handler is attached only once, because this block runs only while the
					// field is null.
					this._EndOffsetParameterCore.ValueChanged += _EndOffsetParameterCore_ValueChanged;
				}
				return this._EndOffsetParameterCore;
			}
		}

		private void _EndOffsetParameterCore_ValueChanged(object sender, EventArgs e)
		{
			// The single end offset value is copied to both the back and the front end offset.
			this.BackEndOffset = this.EndOffsetParameter.Value;
			this.FrontEndOffset = this.EndOffsetParameter.Value;
		}

		/// <summary>
		/// Parameter defining the length of the end offset from the centerline of the bridge.
		/// </summary>
		protected BParameter<IBLength> EndOffsetParameter
		{
			get
			{
				// If the parameter is not in Parameters, the shared Empty parameter is returned,
				// and reads get its value instead.
				if (false == this.Parameters.Contains(this.EndOffsetParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.EndOffsetParameterCore;
			}
		}

		private BParameter<IBLength> _LeftAlignmentOffsetParameterCore;

		/// <summary>
		/// Parameter defining the length of the left alignment offset from the alignment of the bridge.
		/// </summary>
		protected BParameter<IBLength> LeftAlignmentOffsetParameterCore
		{
			get
			{
				if (this._LeftAlignmentOffsetParameterCore == null)
				{
					this._LeftAlignmentOffsetParameterCore = new BParameter<IBLength>(this, "LeftAlignmentOffset",
						Strings.BParameterSymbol.LeftAlignmentOffset, "Dimensions");
				}
				return this._LeftAlignmentOffsetParameterCore;
			}
		}

		/// <summary>
		/// Parameter defining the length of the left alignment offset from the alignment of the bridge.
		/// </summary>
		protected BParameter<IBLength> LeftAlignmentOffsetParameter
		{
			get
			{
				if (false == this.Parameters.Contains(this.LeftAlignmentOffsetParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.LeftAlignmentOffsetParameterCore;
			}
		}

		private BParameter<IBLength> _RightAlignmentOffsetParameterCore;

		/// <summary>
		/// Parameter defining the length of the right alignment offset from the alignment of the bridge.
		/// </summary>
		protected BParameter<IBLength> RightAlignmentOffsetParameterCore
		{
			get
			{
				if (this._RightAlignmentOffsetParameterCore == null)
				{
					this._RightAlignmentOffsetParameterCore = new BParameter<IBLength>(this, "RightAlignmentOffset",
						Strings.BParameterSymbol.RightAlignmentOffset, "Dimensions");
				}
				return this._RightAlignmentOffsetParameterCore;
			}
		}

		/// <summary>
		/// Parameter defining the length of the right alignment offset from the alignment of the bridge.
		/// </summary>
		protected BParameter<IBLength> RightAlignmentOffsetParameter
		{
			get
			{
				if (false == this.Parameters.Contains(this.RightAlignmentOffsetParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.RightAlignmentOffsetParameterCore;
			}
		}

		private BParameter<IBLength> _HeightParameterCore;

		/// <summary>
		/// Parameter defining the length of the distance(height) between the top and bottom of the Roadway.
		/// </summary>
		protected virtual BParameter<IBLength> HeightParameterCore
		{
			get
			{
				if (this._HeightParameterCore == null)
				{
					this._HeightParameterCore = new BParameter<IBLength>(this, "Depth",
						Strings.BParameterSymbol.Height, "Dimensions");
					this._HeightParameterCore.CrossSection = true;
					this._HeightParameterCore.RevitXml = true;
					// Default height. It must stay positive and within MaxLengthValue, or
					// validation fails.
					this._HeightParameterCore.Value = 0.070;
					this._HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.
						Positive(this._HeightParameterCore));
					this._HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.
						MaxLengthValue(this._HeightParameterCore));
				}
				return this._HeightParameterCore;
			}
		}

		/// <summary>
		/// Parameter defining the length of the distance(height) between the top and bottom of the Roadway.
		/// </summary>
		private BParameter<IBLength> HeightParameter
		{
			get
			{
				if (false == this.Parameters.Contains(this.HeightParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.HeightParameterCore;
			}
		}

		private BParameter<IBAngle> _LeftAngleParameterCore;

		/// <summary>
		/// Parameter defining the angle from the alignment to the left edge of the Roadway.
		/// </summary>
		protected BParameter<IBAngle> LeftAngleParameterCore
		{
			get
			{
				if (this._LeftAngleParameterCore == null)
				{
					this._LeftAngleParameterCore = new BParameter<IBAngle>(this, "LeftAngle",
						Strings.BParameterSymbol.LeftAngle, "Dimensions");
					this._LeftAngleParameterCore.CrossSection = true;
					this._LeftAngleParameterCore.RevitXml = true;
					// Hidden from the user, but still written to the cross-section and Revit XML.
					this._LeftAngleParameterCore.Visible = false;
				}
				return this._LeftAngleParameterCore;
			}
		}

		private BParameter<IBAngle> _RightAngleParameterCore;

		/// <summary>
		/// Parameter defining the angle from the alignment to the right edge of the Roadway.
		/// </summary>
		protected BParameter<IBAngle> RightAngleParameterCore
		{
			get
			{
				if (this._RightAngleParameterCore == null)
				{
					this._RightAngleParameterCore = new BParameter<IBAngle>(this, "RightAngle",
						Strings.BParameterSymbol.RightAngle, "Dimensions");
					this._RightAngleParameterCore.CrossSection = true;
					this._RightAngleParameterCore.RevitXml = true;
					this._RightAngleParameterCore.Visible = false;
				}
				return this._RightAngleParameterCore;
			}
		}

		private BParameter<IBLength> _LeftWidthParameterCore;

		/// <summary>
		/// Parameter defining the width of the left side Roadway from the alignment.
		/// </summary>
		protected BParameter<IBLength> LeftWidthParameterCore
		{
			get
			{
				if (this._LeftWidthParameterCore == null)
				{
					this._LeftWidthParameterCore = new BParameter<IBLength>(this, "LeftWidth",
						Strings.BParameterSymbol.LeftWidth, "Dimensions");
					this._LeftWidthParameterCore.CrossSection = true;
					this._LeftWidthParameterCore.RevitXml = true;
					this._LeftWidthParameterCore.Visible = false;
				}
				return this._LeftWidthParameterCore;
			}
		}

		private BParameter<IBLength> _RightWidthParameterCore;

		/// <summary>
		/// Parameter defining the width of the right side Roadway from the alignment.
		/// </summary>
		protected BParameter<IBLength> RightWidthParameterCore
		{
			get
			{
				if (this._RightWidthParameterCore == null)
				{
					this._RightWidthParameterCore = new BParameter<IBLength>(this, "RightWidth",
						Strings.BParameterSymbol.RightWidth, "Dimensions");
					this._RightWidthParameterCore.CrossSection = true;
					this._RightWidthParameterCore.RevitXml = true;
					this._RightWidthParameterCore.Visible = false;
				}
				return this._RightWidthParameterCore;
			}
		}

		#endregion

		#region Parameters Helper Property

		/// <summary>
		/// Gets or sets the value of the left alignment offset parameter.
		/// </summary>
		public double LeftAlignmentOffset
		{
			get
			{
				// This reads the core parameter directly, so the value is returned even when the
				// parameter is not in Parameters.
				return this.LeftAlignmentOffsetParameterCore.Value;
			}
			set
			{
				this.LeftAlignmentOffsetParameterCore.Value = value;
			}
		}

		/// <summary>
		/// Gets or sets the value of the right alignment offset parameter.
		/// </summary>
		public double RightAlignmentOffset
		{
			get
			{
				return this.RightAlignmentOffsetParameterCore.Value;
			}
			set
			{
				this.RightAlignmentOffsetParameterCore.Value = value;
			}
		}

		#endregion

		#region BMassElement Overrides

		/// <summary>
		/// Gets the side.
		/// For Piers, Trestles, Abutments and Barriers Left and Right is defined by name.
		/// For partial, underpasses and box element by  cross section location.
		/// </summary>
		/// <returns>The <see cref="BElementSide"/>.</returns>
		protected override BElementSide GetSideCore()
		{
			// A roadway is always reported as a centre element.
			return BElementSide.Center;
		}

		/// <summary>
		/// The get parameters.
		/// </summary>
		/// <returns>
		/// The <see cref="IEnumerable"/>.
		/// </returns>
		public override IEnumerable<IBParameter> GetParameters()
		{
			foreach (var p in base.GetParameters())
			{
				yield return p;
			}

			// The base parameters come first, then this element's own, including the hidden angles
			// and widths.
			yield return this.HeightParameterCore;
			yield return this.LeftAlignmentOffsetParameterCore;
			yield return this.RightAlignmentOffsetParameterCore;
			yield return this.LeftAngleParameterCore;
			yield return this.LeftWidthParameterCore;
			yield return this.RightAngleParameterCore;
			yield return this.RightWidthParameterCore;
			yield return this.EndOffsetParameterCore;

		}

		/// <summary>
		/// Gets the the height depth of the element at the front of the element.
		/// </summary>
		/// <returns>The <see cref="double"/>.</returns>
		protected override double GetFrontHeight()
		{
			// Front and back return the same value, so the height is constant along the element.
			return this.HeightParameter.Value;
		}

		/// <summary>
		/// Gets the the height depth of the element at the back of the element.
		/// </summary>
		/// <returns>The <see cref="double"/>.</returns>
		protected override double GetBackHeight()
		{
			return this.HeightParameter.Value;
		}

		#endregion

		#region BElement Overrides

		/// <summary>
		/// Index.
		/// </summary>
		public override int Index
		{
			get
			{
				// IndexOf returns -1 when this roadway is not in the bridge's roadway list.
				return (this.Bridge as IBridgeWithRoadways).Roadways.IndexOf(this);
			}
		}

		/// <summary>
		/// Enabled to first mechanism.
		/// </summary>
		/// <remarks>
		/// Roadways always use the second mechanism when creating the element in 3D.
		/// </remarks>
		public override bool EnableBElementWithFirstMechanism
		{
			get
			{
				// Roadways are always created through the second mechanism.
				return false;
			}
		}

		#region Height

		/// <summary>
		/// The get height min.
		/// </summary>
		/// <param name="station">
		/// The station.
		/// </param>
		/// <returns>
		/// The <see cref="double"/>.
		/// </returns>
		public virtual double GetHeightMin(double station)
		{
			// For variable height, a negative HeightBottom is subtracted, which makes h larger.
			// For example, 0.07 with HeightBottom -0.2 gives 0.27. Other types return GetHeight
			// unchanged.
			var h = this.GetHeight(station);

			if (Categories.Contains(BElementCategory.Roadway.Type.VariableHeight))
			{
				var cs = this.Bridge.RoadWrapper.GetCrossSection(station);

				// modify height when we need to go more down below centerline
				if (cs.HeightBottom < 0.0)
				{
					h = h - cs.HeightBottom;
				}
			}

			return h;
		}

		/// <summary>
		/// The get height max.
		/// </summary>
		/// <param name="station">
		/// The station.
		/// </param>
		/// <returns>
		/// The <see cref="double"/>.
		/// </returns>
		public virtual double GetHeightMax(double station)
		{
			// For variable height, only a positive bottom height is added. For example, 0.07 +
			// 0.15 gives 0.22.
			var h = this.GetHeight(station);

			if (Categories.Contains(BElementCategory.Roadway.Type.VariableHeight))
			{
				var cs = this.Bridge.RoadWrapper.GetCrossSection(station);

				var hTotal = cs.GetHeightBottom(this.LeftAlignmentOffset, this.RightAlignmentOffset);

				if (hTotal > 0.0)
				{
					h = h + hTotal;
				}
			}

			return h;
		}

		/// <summary>
		/// The get height.
		/// </summary>
		/// <param name="station">
		/// The station.
		/// </param>
		/// <returns>
		/// The <see cref="double"/>.
		/// </returns>
		public virtual double GetHeight(double station)
		{
			return HeightParameter.Value;
		}

		/// <summary>
		/// The get_ height.
		/// </summary>
		/// <param name="station">
		/// The station.
		/// </param>
		/// <returns>
		/// The <see cref="double"/>.
		/// </returns>
		public virtual double get_Height(double station)
		{
			// This forwards to GetHeight so that overrides of GetHeight also apply here.
			return GetHeight(station);
		}
		#endregion

		/// <summary>
		/// New mass element on Revit
		/// </summary>
		/// <returns></returns>
		protected override IBElementRevit NewRevit()
		{
			return new BMassRoadwayRevit(this);
		}
		#endregion

		#region IBMassElementWithCrossSection Members

		/// <summary>
		/// The is on station.
		/// </summary>
		/// <param name="station">
		/// The station.
		/// </param>
		/// <param name="skewAngle">
		/// The skew angle.
		/// </param>
		/// <returns>
		/// The <see cref="bool"/>.
		/// </returns>
		public override bool IsOnStation(double station, double skewAngle)
		{
			// A roadway is treated as present at every station, whatever the skew.
			return true;
		}

		#endregion

		#region BElement Members

		/// <summary>
		/// The name.
		/// </summary>
		public override string Name
		{
			get { return Strings.Bridge.ElementName_Roadway; }
		}

		/// <summary>
		/// Drawable.
		/// </summary>
		public override bool Drawable
		{
			get
			{
				// Reads always return true. The setter only passes the value on to the base.
				return true;
			}

			set
			{
				base.Drawable = value;
			}
		}

		#endregion


		#region Geometry

		/// <summary>
		/// Builds a closed plan outline: the left edge runs forward, an end line crosses to the
		/// right, the right edge runs backward, and a start line closes it. For n cross-sections
		/// this gives 2n lines. For example, 3 sections give 2 + 1 + 2 + 1 = 6. No cross-sections
		/// gives an empty list.
		/// </summary>
		protected virtual IList<BCurve> GetRoadwayCurvesHorizontal()
		{
			var list = new List<BCurve>();

			var left = new List<BXyz>();
			var right = new List<BXyz>();

			foreach (var cs in this.CrossSections)
			{
				var l = cs.DistanceLeft + this.LeftAlignmentOffset;
				var r = cs.DistanceRight + this.RightAlignmentOffset;

				left.Add(cs.Transform(new BXyz(0.0, l, 0.0)));
				// The right edge lies on the negative lateral axis, so its distance is negated.
				right.Add(cs.Transform(new BXyz(0.0, -r, 0.0)));
			}

			if (left.Count == 0)
			{
				return list.AsReadOnly();
			}

			for (var i = 0; i < left.Count - 1; i++)
			{
				// left side
				list.Add(new BLine(left[i], left[i + 1]));
			}

			// end line
			list.Add(new BLine(left[left.Count - 1], right[right.Count - 1]));

			for (var i = right.Count - 1; i > 0; i--)
			{
				// right side
				list.Add(new BLine(right[i], right[i - 1]));
			}

			// start line
			list.Add(new BLine(left[0], right[0]));

			return list.AsReadOnly();
		}

		/// <summary>
		/// The get curves horizontal.
		/// </summary>
		/// <returns>
		/// The <see cref="IList"/>.
		/// </returns>
		public override IList<IList<BCurve>> GetCurvesHorizontal()
		{
			var list = new List<IList<BCurve>>();

			var curves = GetRoadwayCurvesHorizontal();
			// An empty outline is left out, so the outer list can be empty, but it is never null.
			if (curves != null && curves.Count > 0)
			{
				list.Add(curves);
			}

			return list.AsReadOnly();
		}

		/// <summary>
		/// The draw core.
		/// </summary>
		/// <param name="graphics">
		/// The graphics.
		/// </param>
		/// <param name="size">
		/// The size.
		/// </param>
		/// <param name="topLeft">
		/// The top left.
		/// </param>
		/// <param name="bottomRight">
		/// The bottom right.
		/// </param>
		/// <param name="brush">
		/// The brush.
		/// </param>
		/// <param name="pen">
		/// The pen.
		/// </param>
		protected override void DrawCore(
			Graphics graphics,
			Size size,
			BXyz topLeft,
			BXyz bottomRight,
			Brush brush,
			Pen pen)
		{
			// The base draws first, so the roadway outline is painted over it.
			base.DrawCore(graphics, size, topLeft, bottomRight, brush, pen);

			this.DrawRoadwayCore(graphics, size, topLeft, bottomRight, brush, pen);
		}

		/// <summary>
		/// The draw roadway core.
		/// </summary>
		/// <param name="graphics">
		/// The graphics.
		/// </param>
		/// <param name="size">
		/// The size.
		/// </param>
		/// <param name="topLeft">
		/// The top left.
		/// </param>
		/// <param name="bottomRight">
		/// The bottom right.
		/// </param>
		/// <param name="brush">
		/// The brush.
		/// </param>
		/// <param name="pen">
		/// The pen.
		/// </param>
		protected virtual void DrawRoadwayCore(
			Graphics graphics,
			Size size,
			BXyz topLeft,
			BXyz bottomRight,
			Brush brush,
			Pen pen)
		{
			var curves = GetRoadwayCurvesHorizontal();
			// Two curves or fewer means a single cross-section. The end and start lines are then
			// the same segment and enclose no area, so nothing is drawn.
			if (curves == null || curves.Count <= 2)
			{
				return;
			}

			var path = curves.AsDrawable(size, topLeft, bottomRight);

			graphics.FillPath(brush, path);
			graphics.DrawPath(pen, path);
		}

		#endregion

		#region Civil3D

		/// <summary>
		/// New Civil3D
		/// </summary>
		/// <returns></returns>
		protected override IBElementCivil3D NewCivil3D()
		{
			return new BMassRoadwayCivil3D(this);
		}

		/// <summary>
		/// Civil3D implementation for Roadway
		/// </summary>
		protected class BMassRoadwayCivil3D : BElementCivil3D<BMassRoadway>
		{
			#region Constructor

			/// <summary>
			/// Default constructor
			/// </summary>
			/// <param name="element"></param>
			public BMassRoadwayCivil3D(BMassRoadway element) : base(element) { }

			#endregion

			#region Methods

			/// <summary>
			/// Create the new element.
			/// </summary>
			/// <returns>The <see cref="bool"/>.</returns>
			[SuppressMessage(
			   "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", 
			   Justification = "No need to change, may stop refactoring in few months - very critical code.")]
			public override bool Create()
			{
				var civil = Extension.ExtensionCivil.Factory;

				var list = new List<ACAD.DatabaseServices.Entity>();
				ACAD.DatabaseServices.Entity ent = null;
				var leftOffset = Element.GetCreateInterfaceValue("LeftAlignmentOffset");
				var rightOffset = Element.GetCreateInterfaceValue("RightAlignmentOffset");

				// NaN means no previous section yet, so the first section never asks for new
				// slopes.
				var prevSlopeL = double.NaN;
				var prevSlopeR = double.NaN;
				var height = double.NaN;

				// create cross sections
				foreach (var cs in Element.CrossSectionsForElementCreate)
				{
					// explicitly set height of roadway from cross-section (for Civil3D can be defined also on bridge)
					if (double.IsNaN(height))
					{
						// Height is read from the first cross-section only, and that single value
						// is used for every section of the solid. NaN marks it as not yet read.
						height = Extension.UnitsBridge.AsInterfaceLength(Element.GetHeight(cs.Station));
					}

					// create polyline
					var rotation = new ACAD.Geometry.Point3d(cs.Rotations.X, cs.Rotations.Y, cs.Rotations.Z);
					// The section's alignment point places the polyline in the drawing, and the
					// rotation orients it.
					var translation = ExtensionCivil.AsVector3d(cs.AlignmentPoint);

					var createDeck = false;
					var deckType = BFactoryCivil3D.DeckType.None;

					// Constant height takes priority when both categories are present. With
					// neither, no deck section is created.
					if (Element.Categories.Contains(BElementCategory.Roadway.Type.ConstantHeight))
					{
						createDeck = true;
						deckType = BFactoryCivil3D.DeckType.ConstantHeight;
					}
					else if (Element.Categories.Contains(BElementCategory.Roadway.Type.VariableHeight))
					{
						createDeck = true;
						deckType = BFactoryCivil3D.DeckType.InconstHeight;
					}

					if (createDeck)
					{
						// Distances are converted to interface units, while the offsets from
						// GetCreateInterfaceValue are added as they are.
						var l = Extension.UnitsBridge.AsInterfaceLength(cs.DistanceLeft) + leftOffset;
						var r = Extension.UnitsBridge.AsInterfaceLength(cs.DistanceRight) + rightOffset;
						var slopeL = cs.SlopeLeft;
						var slopeR = cs.SlopeRight;

						var needNewSlopes = false;

						// New slopes are requested when either side's slope differs from the
						// previous section's. Comparison is exact, so any tiny difference counts.
						if (!double.IsNaN(prevSlopeR) && prevSlopeR != slopeR)
						{
							needNewSlopes = true;
						}
						else if (!double.IsNaN(prevSlopeL) && prevSlopeL != slopeL)
						{
							needNewSlopes = true;
						}

						ent = civil.CreateCrossSectionForRoadway(l, slopeL, r, slopeR, height, 0.0, rotation, translation, deckType, needNewSlopes);

						prevSlopeL = slopeL;
						prevSlopeR = slopeR;
					}

					// we need points to able to create solid - solid need to have more than 2 entities in the list.
					if (ent != default(ACAD.DatabaseServices.Entity))
					{
						list.Add(ent);
					}
				}

				// create solid
				var solid = civil.SolidFromCrossSection(list);

				// dispose
				foreach (var e in list)
				{
					// The cross-section entities are disposed once the solid is built, so the
					// solid must not depend on them afterwards.
					e.Dispose();
				}
				list.Clear();

				// SolidFromCrossSection may return null, and then nothing is added. Create still
				// returns true in that case.
				if (solid != default(ACAD.DatabaseServices.Entity))
				{
					solid.Color = BExCivil3D.AsCivil(BDefaultValue.Extension.Civil3D.Colors.Roadway);
					civil.CivilBridgeEntity.Add(solid);
				}

				return true;
			}

			/// <summary>
			/// The update.
			/// </summary>
			/// <returns>
			/// The <see cref="bool"/>.
			/// </returns>
			public override bool Update()
			{
				// No roadway-specific update; the base behaviour is used.
				return base.Update();
			}

			#endregion
		}
		#endregion
	}


	/// <summary>
	/// The event args.
	/// </summary>
	public class CategoryChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="cat"></param>
		public CategoryChangedEventArgs(BElementCategory cat)
		{
			this.Category = cat;
		}

		/// <summary>
		/// Gets the category.
		/// </summary>
		public BElementCategory Category { get; private set; }
	}
}
