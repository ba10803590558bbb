/*
 * Models a bridge deck as a solid element whose width follows the road cross sections plus a left
 * and a right alignment offset, and whose height comes from one constant depth parameter. Its deck
 * category (flat, constant height or variable height) picks the shape of the plan outline, the
 * section outline, the analytical lines and points, the named extraction points and the Civil 3D
 * solid. Parameters are created lazily on first access and reach the values through wrapper
 * properties that fall back to an empty parameter when the element's Parameters collection lacks
 * them. Cross sections come from the element (CrossSections, CrossSectionsForElementCreate) or
 * from the bridge's road wrapper, and vertical placement comes from Bridge.GetTopOffset. Nested
 * helper classes supply string extraction points and Civil 3D solid creation for the same deck.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using REX.Bridges.Common.Bridge.Analytical;
using REX.Bridges.Common.Bridge.Civil;
using REX.Bridges.Common.Bridge.Colors.ColorDomains;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Bridge.StringExtraction;
using REX.Bridges.Common.Bridge.Structural;
using REX.Bridges.Common.Bridge.Validation;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Properties;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;
using BridgeToolsICD;
using BridgeToolsICD.Interfaces;
using DbTransactionManager = RoadDataModel.Common.DbTransactionManager;
using D = RoadDataModel.Common.Constants;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// A deck element with one height, seven lazily created parameters and category-driven
	/// geometry; it also serves as the source for its Revit, Civil 3D and string extraction
	/// helpers.
	/// </summary>
	[Serializable]
	public class BMassDeck : BMassElement, IBCreatableElement
	{
		/// <summary>
		/// Backing fields stay null until the matching ...ParameterCore property first builds the
		/// parameter.
		/// </summary>
		private BParameter<IBLength> _LeftAlignmentOffsetParameterCore = null;

		private BParameter<IBLength> _RightAlignmentOffsetParameterCore = null;

		private BParameter<IBLength> _HeightParameterCore = null;

		private BParameter<IBAngle> _LeftAngleParameterCore = null;

		private BParameter<IBAngle> _RightAngleParameterCore = null;

		private BParameter<IBLength> _LeftWidthParameterCore = null;

		private BParameter<IBLength> _RightWidthParameterCore = null;

		/// <summary>
		/// Each read builds a new helper bound to this deck; callers should not expect the same
		/// instance back.
		/// </summary>
		public override ISupportsStringsBElement AsISupportsStringsBElement
		{
			get
			{
				return new BMassDeckSupportsStrings(this);
			}
		}

		/// <summary>
		/// Civil 3D creation is delegated to the nested BMassDeckCivil3D class.
		/// </summary>
		protected override IBElementCivil3D NewCivil3D()
		{
			return new BMassDeckCivil3D(this);
		}

		public BMassDeck(BBridge bridge)
		: base(bridge)
		{

		}

		/// <summary>
		/// New decks start with two slopes, constant height and the deck element type, and only the
		/// constant height type among visible types; BElementCategoryChangedInternal keeps the
		/// slope category in step with later changes of deck type.
		/// </summary>
		protected override void OnCreating()
		{
			base.OnCreating();
			Preset(BElementCategory.Slope.Super.TwoSlopes, BElementCategory.Deck.Type.ConstantHeight, BElementCategory.BElement.Type.Deck);
			PresetVisibleTypes(BElementCategory.Deck.Type.ConstantHeight.ElementCategoryType);
		}

		/// <summary>
		/// Serialization constructor; all state restoration is left to the base class.
		/// </summary>
		protected BMassDeck(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info,context)
		{
		}

		/// <summary>
		/// The deck spans both sides of the alignment, so it always reports the center side.
		/// </summary>
		protected override BElementSide GetSideCore()
		{
			return BElementSide.Center;
		}

		public override bool EnableBElementWithFirstMechanism
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Back and front heights both return the same depth, so the deck never tapers from back
		/// support to front support.
		/// </summary>
		protected override double GetBackHeight()
		{
			return HeightParameter.Value;
		}

		protected override double GetFrontHeight()
		{
			return HeightParameter.Value;
		}

		/// <summary>
		/// Walks the cross sections in order and stops at the first one whose widened width is not
		/// positive, so the result is only ever 0 or 1; with no cross sections it returns 0.
		/// Offsets here are added without any skew correction, unlike GetWidth.
		/// </summary>
		protected override int ValidateMassElement(BElement element, BElementMessages messages)
		{
   
			int validationErrorCount = 0;
			double totalWidth = 0;

			// Validate total width of each cross section first as the deck has to be at least as wide as the connection
			//
			foreach (BCrossSection crossSection in CrossSections)
			{
				// Example: DistanceLeft 5 and DistanceRight 4 with offsets -6 and 0.5 give left
				// -1, right 4.5 and total 3.5, which passes; offsets -6 and -4 give total -1 and
				// fail.
				double left = crossSection.DistanceLeft + LeftAlignmentOffset;
				double right = crossSection.DistanceRight + RightAlignmentOffset;
				totalWidth = left + right;

				// Fail validation if elements total width is smaller or equal to zero
				if (totalWidth <= 0 || BElementValidator2.FailAllValidations)
				{
					// The message shows the station, the failing total width and the road width
					// alone (DistanceRight + DistanceLeft), so the user can see how much the
					// offsets removed.
					string message = string.Format(Resources.Strings.Validation.ValidationError_AlignmentOffsetsCauseDeckToBeTooNarrow, BElementValidator2.GetDisplayFormattedStringFor( crossSection.Station, BUnitType.Station, Extension), BElementValidator2.GetDisplayFormattedStringFor(totalWidth, BUnitType.Length, Extension), BElementValidator2.GetDisplayFormattedStringFor((crossSection.DistanceRight + crossSection.DistanceLeft), BUnitType.Length, Extension));

					string details = Resources.Strings.Validation.Validation_DeckTooNarrowDetails;
					messages.Add(this, null, message, details);
					validationErrorCount++;

					// Dont procede further if validation fails once
					break;
				}
			}

			return validationErrorCount;
		}

		/// <summary>
		/// The road half-width comes from a cross section taken at the skew angle, while only the
		/// offset is scaled by cos(|skew|); e.g. offset 0.2 at a skew of pi/3 radians adds 0.1. The
		/// sign of the skew makes no difference.
		/// </summary>
		public virtual double GetLeftWidth(double station, double skewAngle)
		{
			BCrossSection roadCrossSection = Bridge.RoadWrapper.GetCrossSection(station, skewAngle);
			return roadCrossSection.DistanceLeft + LeftAlignmentOffset * Math.Cos(Math.Abs(skewAngle));
		}

		/// <summary>
		/// Mirror of GetLeftWidth for the right side, using DistanceRight and RightAlignmentOffset.
		/// </summary>
		public virtual double GetRightWidth(double station, double skewAngle)
		{
			BCrossSection roadCrossSection = Bridge.RoadWrapper.GetCrossSection(station, skewAngle);
			return roadCrossSection.DistanceRight + RightAlignmentOffset * Math.Cos(Math.Abs(skewAngle));
		}

		/// <summary>
		/// Equals GetLeftWidth + GetRightWidth for the same station and skew, but fetches the cross
		/// section only once.
		/// </summary>
		public virtual double GetWidth(double station, double skewAngle)
		{
			BCrossSection roadCrossSection = Bridge.RoadWrapper.GetCrossSection(station, skewAngle);

			return roadCrossSection.DistanceRight + roadCrossSection.DistanceLeft + (LeftAlignmentOffset + RightAlignmentOffset) * Math.Cos(Math.Abs(skewAngle));
		}

		/// <summary>
		/// Base parameters come first, then the deck's own seven in a fixed order; the Core
		/// properties are used, so each parameter is created here if not yet present, whether or
		/// not it is in Parameters.
		/// </summary>
		public override IEnumerable<IBParameter> GetParameters()
		{
			// Retrieve the BMassElements parameters first
			foreach (IBParameter parameter in base.GetParameters())
			{
				yield return parameter;
			}

			yield return HeightParameterCore;
			yield return LeftAlignmentOffsetParameterCore;
			yield return RightAlignmentOffsetParameterCore;
			yield return LeftAngleParameterCore;
			yield return LeftWidthParameterCore;
			yield return RightAngleParameterCore;
			yield return RightWidthParameterCore;
		}

		/// <summary>
		/// Assumes the bridge implements IBridgeWithDecks; IndexOf gives -1 when this deck is not
		/// in its Decks list.
		/// </summary>
		public override int Index
		{
			get
			{
				return (Bridge as IBridgeWithDecks).Decks.IndexOf(this);
			}
		}

		/// <summary>
		/// The station is ignored: the deck has one depth along its whole length, read through
		/// HeightParameter.
		/// </summary>
		public virtual double GetHeight(double station)
		{
			return HeightParameter.Value;
		}

		/// <summary>
		/// Accessor-style alias that forwards to GetHeight, so overrides of GetHeight also change
		/// this result.
		/// </summary>
		public virtual double get_Height(double station)
		{
			return GetHeight(station);
		}

		/// <summary>
		/// Only variable-height decks adjust the depth: a negative HeightBottom at the station is
		/// subtracted, which adds its magnitude, e.g. 0.35 with HeightBottom -0.1 gives 0.45. Other
		/// deck types return the plain depth.
		/// </summary>
		public virtual double GetHeightMin(double station)
		{
			double height = GetHeight(station);

			if (Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
			{
				BCrossSection crossSection = Bridge.RoadWrapper.GetCrossSection(station);
				if (crossSection.HeightBottom < 0)
				{
					height -= crossSection.HeightBottom;
				}
			}

			return height;
		}

		/// <summary>
		/// For variable-height decks, a positive bottom height measured across the offset-widened
		/// section is added, e.g. 0.35 plus 0.2 gives 0.55; non-positive values leave the depth
		/// unchanged.
		/// </summary>
		public virtual double GetHeightMax(double station)
		{
			double height = GetHeight(station);

			if (Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
			{
				double heightBottom = Bridge.RoadWrapper.GetCrossSection(station).GetHeightBottom(LeftAlignmentOffset, RightAlignmentOffset);
				if (heightBottom > 0)
				{
					height += heightBottom;
				}
			}

			return height;
		}

		#region Parameters

		/// <summary>
		/// Created once with a default of 0.2 in the Dimensions group; later reads return the same
		/// object.
		/// </summary>
		protected BParameter<IBLength> LeftAlignmentOffsetParameterCore
		{
			get
			{
				if (_LeftAlignmentOffsetParameterCore == null)
				{
					_LeftAlignmentOffsetParameterCore = new BParameter<IBLength>(
						this,
						"LeftAlignmentOffset",
						BParameterSymbol.LeftAlignmentOffset,
						"Dimensions");
					_LeftAlignmentOffsetParameterCore.Value = 0.2;
				}
				return _LeftAlignmentOffsetParameterCore;
			}
		}

		/// <summary>
		/// Returns BParameter&lt;IBLength&gt;.Empty when the core parameter is not in Parameters,
		/// so LeftAlignmentOffset then reads and writes that shared empty parameter instead of the
		/// core one.
		/// </summary>
		protected BParameter<IBLength> LeftAlignmentOffsetParameter
		{
			get
			{
				if (!Parameters.Contains(LeftAlignmentOffsetParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				else
				{
					return LeftAlignmentOffsetParameterCore;
				}
			}
		}

		/// <summary>
		/// Same lazy pattern and 0.2 default as the left offset.
		/// </summary>
		protected BParameter<IBLength> RightAlignmentOffsetParameterCore
		{
			get
			{
				if (_RightAlignmentOffsetParameterCore == null)
				{
					_RightAlignmentOffsetParameterCore = new BParameter<IBLength>(
						this,
						"RightAlignmentOffset",
						BParameterSymbol.RightAlignmentOffset,
						"Dimensions");
					_RightAlignmentOffsetParameterCore.Value = 0.2;
				}
				return _RightAlignmentOffsetParameterCore;
			}
		}

		/// <summary>
		/// Same Empty fallback as LeftAlignmentOffsetParameter, for the right side.
		/// </summary>
		protected BParameter<IBLength> RightAlignmentOffsetParameter
		{
			get
			{
				if (!Parameters.Contains(RightAlignmentOffsetParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				else
				{
					return RightAlignmentOffsetParameterCore;
				}
			}
		}

		/// <summary>
		/// The deck depth, stored under the name "Depth" with a 0.35 default; the two validation
		/// functions are attached once, when the parameter is built.
		/// </summary>
		protected BParameter<IBLength> HeightParameterCore
		{
			get
			{
				if (_HeightParameterCore == null)
				{
					_HeightParameterCore = new BParameter<IBLength>(
						this,
						"Depth",
						BParameterSymbol.Height,
						"Dimensions");
					_HeightParameterCore.CrossSection = true;
					_HeightParameterCore.RevitXml = true;
					_HeightParameterCore.Value = 0.35;
					_HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_HeightParameterCore));
					_HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_HeightParameterCore));
				}
				return _HeightParameterCore;
			}
		}

		/// <summary>
		/// Every height read in this class goes through here, so a deck whose Parameters lack the
		/// depth gets the Empty parameter's value instead.
		/// </summary>
		protected BParameter<IBLength> HeightParameter
		{
			get
			{
				if (!Parameters.Contains(HeightParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				else
				{
					return HeightParameterCore;
				}
			}
		}

		/// <summary>
		/// The angle and width parameters are built hidden and without a default value; they are
		/// only yielded by GetParameters and read nowhere in this class.
		/// </summary>
		protected BParameter<IBAngle> LeftAngleParameterCore
		{
			get
			{
				if (_LeftAngleParameterCore == null)
				{
					_LeftAngleParameterCore = new BParameter<IBAngle>(
							this,
							"LeftAngle",
							BParameterSymbol.LeftAngle,
							"Dimensions");
					_LeftAngleParameterCore.CrossSection = true;
					_LeftAngleParameterCore.RevitXml = true;
					_LeftAngleParameterCore.Visible = false;
				}
				return _LeftAngleParameterCore;
			}
		}

		protected BParameter<IBAngle> RightAngleParameterCore
		{
			get
			{
				if (_RightAngleParameterCore == null)
				{
					_RightAngleParameterCore = new BParameter<IBAngle>(
							this,
							"RightAngle",
							BParameterSymbol.RightAngle,
							"Dimensions");
					_RightAngleParameterCore.CrossSection = true;
					_RightAngleParameterCore.RevitXml = true;
					_RightAngleParameterCore.Visible = false;
				}
				return _RightAngleParameterCore;
			}
		}

		protected BParameter<IBLength> LeftWidthParameterCore
		{
			get
			{
				if (_LeftWidthParameterCore == null)
				{
					_LeftWidthParameterCore = new BParameter<IBLength>(
							this,
							"LeftWidth",
							BParameterSymbol.LeftWidth,
							"Dimensions");
					_LeftWidthParameterCore.CrossSection = true;
					_LeftWidthParameterCore.RevitXml = true;
					_LeftWidthParameterCore.Visible = false;
				}
				return _LeftWidthParameterCore;
			}
		}

		protected BParameter<IBLength> RightWidthParameterCore
		{
			get
			{
				if (_RightWidthParameterCore == null)
				{
					_RightWidthParameterCore = new BParameter<IBLength>(
							this,
							"RightWidth",
							BParameterSymbol.RightWidth,
							"Dimensions");
					_RightWidthParameterCore.CrossSection = true;
					_RightWidthParameterCore.RevitXml = true;
					_RightWidthParameterCore.Visible = false;
				}
				return _RightWidthParameterCore;
			}
		}

		/// <summary>
		/// Reads and writes go through the fallback property, not the core, so they act on the real
		/// parameter only while it is in Parameters.
		/// </summary>
		public double LeftAlignmentOffset
		{
			get
			{
				return LeftAlignmentOffsetParameter.Value;
			}
			set
			{
				LeftAlignmentOffsetParameter.Value = value;
			}
		}

		public double RightAlignmentOffset
		{
			get
			{
				return RightAlignmentOffsetParameter.Value;
			}
			set
			{
				RightAlignmentOffsetParameter.Value = value;
			}
		}

		#endregion

		/// <summary>
		/// Revit output is delegated to BMassDeckRevit.
		/// </summary>
		protected override IBElementRevit NewRevit()
		{
			return new BMassDeckRevit(this);
		}

		public override string Name
		{
			get
			{
				return Strings.Bridge.ElementName_Deck;
			}
		}

		/// <summary>
		/// Keeps the slope category consistent with the deck type: constant height gets two slopes,
		/// flat or variable height gets one slope. Constant height is tested first, so it wins if
		/// several deck types are present at once; a Reset leaves the slope category untouched.
		/// </summary>
		protected override void BElementCategoryChangedInternal(ListChangedEventArgs args)
		{
			base.BElementCategoryChangedInternal(args);

			// A reset carries no item index, and a deletion's index no longer fits the list, so
			// Categories[args.NewIndex] is read only for other change types.
			if (args.ListChangedType != ListChangedType.Reset)
			{
				object newItem = args.ListChangedType == ListChangedType.ItemDeleted ? null : Categories[args.NewIndex];
				if (Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
				{
					Update(BElementCategory.Slope.Super.TwoSlopes);
				}
				else if (Categories.Contains(BElementCategory.Deck.Type.Flat) || Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
				{
					Update(BElementCategory.Slope.Super.OneSlope);
				}
			}
		}

		protected override void OnBackSupportChanged()
		{
			base.OnBackSupportChanged();
		}

		protected override void OnFrontSupportChanged()
		{
			base.OnFrontSupportChanged();
		}

		/// <summary>
		/// The getter always returns true, so values passed to the setter reach the base class but
		/// never change what this property reports.
		/// </summary>
		public override bool Drawable
		{
			get { return true; }
			set { base.Drawable = value; }
		}

		/// <summary>
		/// Builds a closed plan outline: the left edge from first to last section, a closing line
		/// across the end, the right edge back from last to first, and a closing line across the
		/// start. Left points lie at +Y and right points at -Y in each section's local frame.
		/// Offsets are added without skew correction.
		/// </summary>
		protected virtual IList<BCurve> GetDeckCurvesHorizontal()
		{
			var curves = new List<BCurve>();

			List<BXyz> pointsLeft = new List<BXyz>();
			List<BXyz> pointsRight = new List<BXyz>();
			foreach (BCrossSection crossSection in CrossSections)
			{
				double left = crossSection.DistanceLeft + LeftAlignmentOffset;
				double right = crossSection.DistanceRight + RightAlignmentOffset;

				pointsLeft.Add(crossSection.Transform(new BXyz(0.0, left, 0.0)));
				pointsRight.Add(crossSection.Transform(new BXyz(0.0, -right, 0.0)));
			}

			// With 3 cross sections this adds 2 left lines, then 1 end line, 2 right lines and 1
			// start line, 6 curves in all.
			for (int index = 0; index < pointsLeft.Count - 1; index++)
			{
				curves.Add(new BLine(pointsLeft[index], pointsLeft[index + 1]));
			}

			// Needs at least one cross section: with none, pointsLeft[-1] throws. With exactly
			// one, the result is two curves over the same segment, which DrawDeckCore then skips.
			curves.Add(new BLine(pointsLeft[pointsLeft.Count - 1], pointsRight[pointsRight.Count - 1]));

			// Walks backwards so the right edge continues from the end line and the loop closes at
			// the start without crossing itself.
			for (int index = pointsRight.Count - 1; index > 0; index--)
			{
				curves.Add(new BLine(pointsRight[index], pointsRight[index - 1]));
			}


			curves.Add(new BLine(pointsLeft[0], pointsRight[0]));

			return curves.AsReadOnly();
		}

		/// <summary>
		/// Wraps the single deck outline in a list of outlines; an empty outline gives an empty
		/// list instead of an empty entry.
		/// </summary>
		public override IList<IList<BCurve>> GetCurvesHorizontal()
		{
			var result = new List<IList<BCurve>>();

			var deckCurvesHorizontal = GetDeckCurvesHorizontal();
			if (deckCurvesHorizontal != null && deckCurvesHorizontal.Count > 0)
				result.Add(deckCurvesHorizontal);

			return result.AsReadOnly();
		}


		/// <summary>
		/// The base drawing is done first so the deck fill and outline are painted over it.
		/// </summary>
		protected override void DrawCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush, Pen pen)
		{
			base.DrawCore(graphics, size, topLeft, bottomRight, brush, pen);
			DrawDeckCore(graphics, size, topLeft, bottomRight, brush, pen);
		}

		/// <summary>
		/// More than two curves are required, which excludes the degenerate single-section outline;
		/// filling before stroking keeps the border visible on top of the fill.
		/// </summary>
		protected virtual void DrawDeckCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush, Pen pen)
		{
			var curves = GetDeckCurvesHorizontal();
			if (curves != null && curves.Count > 2)
			{
				GraphicsPath path = curves.AsDrawable(size, topLeft, bottomRight);

				graphics.FillPath(brush, path);
				graphics.DrawPath(pen, path);
			}
		}

		/// <summary>
		/// Builds the closed section outline at one cross section, with the top at the bridge's top
		/// offset and the bottom one depth lower. Flat is tested before constant height here, so a
		/// deck carrying both gets the rectangle.
		/// </summary>
		private IList<BCurve> MassDeckOutline(BCrossSection crossSection)
		{
			List<BCurve> curves = new List<BCurve>();

			if (Categories.Contains(BElementCategory.Deck.Type.Flat))
			{
				// Flat: a four-sided box whose top edge runs straight between the widened edges,
				// with the bottom edge one depth below.
				double verticalOffset = Bridge.GetTopOffset(this, crossSection, 0.0);
				double height = GetHeight(crossSection.Station);

				BXyz leftTop = crossSection.Transform(0, crossSection.DistanceLeft + LeftAlignmentOffset, verticalOffset);
				BXyz rightTop = crossSection.Transform(0, -crossSection.DistanceRight - RightAlignmentOffset, verticalOffset);

				BXyz leftBot = leftTop.Add(crossSection.TransformedZ(-height));
				BXyz rightBot = rightTop.Add(crossSection.TransformedZ(-height));

				// counter-clockwise.
				curves.Add(new BLine(leftBot, rightBot));
				curves.Add(new BLine(rightBot, rightTop));
				curves.Add(new BLine(rightTop, leftTop));
				curves.Add(new BLine(leftTop, leftBot));
			}
			else if (Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
			{
				// Constant height: six lines through the center at both top and bottom, so the
				// bottom follows the same crown as the top at a constant depth; e.g. offset 0.1
				// and depth 0.35 put the bottom points at -0.25.
				double verticalOffset = Bridge.GetTopOffset(this, crossSection, 0.0);
				double height = GetHeight(crossSection.Station);
				BXyz leftBottom = crossSection.GetPoint(crossSection.DistanceLeft + LeftAlignmentOffset).Add(crossSection.TransformedZ(verticalOffset - height));
				BXyz rightBottom = crossSection.GetPoint(-crossSection.DistanceRight - RightAlignmentOffset).Add(crossSection.TransformedZ(verticalOffset - height));

				BXyz centerTop = crossSection.GetPoint(0.0).Add(crossSection.TransformedZ(verticalOffset));
				BXyz centerBottom = crossSection.GetPoint(0.0).Add(crossSection.TransformedZ(verticalOffset - height));

				BXyz leftTop = crossSection.GetPoint(crossSection.DistanceLeft + LeftAlignmentOffset).Add(crossSection.TransformedZ(verticalOffset));
				BXyz rightTop = crossSection.GetPoint(-crossSection.DistanceRight - RightAlignmentOffset).Add(crossSection.TransformedZ(verticalOffset));


				// counter-clockwise.
				curves.Add(new BLine(leftBottom, leftTop));
				curves.Add(new BLine(leftTop, centerTop));
				curves.Add(new BLine(centerTop, rightTop));
				curves.Add(new BLine(rightTop, rightBottom));
				curves.Add(new BLine(rightBottom, centerBottom));
				curves.Add(new BLine(centerBottom, leftBottom));

			}
			else
			{
				// Any other type, including variable height: the top keeps the center point, but
				// the bottom runs in one straight line from edge to edge, so the depth varies
				// across the section.
				double verticalOffset = Bridge.GetTopOffset(this, crossSection, 0.0);
				double height = GetHeight(crossSection.Station);
				BXyz leftBottom = crossSection.GetPoint(crossSection.DistanceLeft + LeftAlignmentOffset).Add(crossSection.TransformedZ(verticalOffset - height));
				BXyz rightBottom = crossSection.GetPoint(-crossSection.DistanceRight - RightAlignmentOffset).Add(crossSection.TransformedZ(verticalOffset - height));

				BXyz centerTop = crossSection.GetPoint(0.0).Add(crossSection.TransformedZ(verticalOffset));

				BXyz leftTop = crossSection.GetPoint(crossSection.DistanceLeft + LeftAlignmentOffset).Add(crossSection.TransformedZ(verticalOffset));
				BXyz rightTop = crossSection.GetPoint(-crossSection.DistanceRight - RightAlignmentOffset).Add(crossSection.TransformedZ(verticalOffset));

				// counter-clockwise.
				curves.Add(new BLine(leftBottom, leftTop));
				curves.Add(new BLine(leftTop, centerTop));
				curves.Add(new BLine(centerTop, rightTop));
				curves.Add(new BLine(rightTop, rightBottom));
				curves.Add(new BLine(rightBottom, leftBottom));
			}

			return curves;
		}

		/// <summary>
		/// Places the analytical line at mid-depth: each point is lowered by half the depth and
		/// raised by the top offset, e.g. depth 0.35 and offset 0.1 move a point by -0.075 in Z. It
		/// uses the section's PointLeft and PointRight, with no alignment offsets applied.
		/// </summary>
		protected override IList<BAnalyticalCurve> GetAnalyticalCurves(BCrossSection crossSection)
		{
			var offset = Bridge.GetTopOffset(this, crossSection, 0.0);
			var midPoint = new BXyz(0.0, 0.0, GetHeight(crossSection.Station) / 2.0);

			// Constant height gives two lines meeting at the alignment point, so the analytical
			// model keeps the crown.
			if (Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
			{
				// Create 2 lines following the bridge center, one for left, one for right.
				var pointLeft = crossSection.PointLeft.Subtract(midPoint);
				pointLeft = new BXyz(pointLeft.X, pointLeft.Y, pointLeft.Z + offset);
				var pointCenter = crossSection.AlignmentPoint.Subtract(midPoint);
				pointCenter = new BXyz(pointCenter.X, pointCenter.Y, pointCenter.Z + offset);
				var pointRight = crossSection.PointRight.Subtract(midPoint);
				pointRight = new BXyz(pointRight.X, pointRight.Y, pointRight.Z + offset);
				BCurve curveLeft = new BLine(pointLeft, pointCenter);
				BAnalyticalCurve analyticalCurveLeft = new BAnalyticalCurve(this, curveLeft);

				BCurve curveRight = new BLine(pointCenter, pointRight);
				BAnalyticalCurve analyticalCurveRight = new BAnalyticalCurve(this, curveRight);

				return new[] { analyticalCurveLeft, analyticalCurveRight };
			}
			else
			{
				// Create a single line from left to right.
				var pointCenter = crossSection.AlignmentPoint.Subtract(midPoint);
				pointCenter = new BXyz(pointCenter.X, pointCenter.Y, pointCenter.Z + offset);
				var pointLeft = crossSection.PointLeft.Subtract(midPoint);
				var pointRight = crossSection.PointRight.Subtract(midPoint);

				// Flat decks put both ends at the center's Z, making the line level.
				if (Categories.Contains(BElementCategory.Deck.Type.Flat))
				{
					pointLeft = new BXyz(pointLeft.X, pointLeft.Y, pointCenter.Z);
					pointRight = new BXyz(pointRight.X, pointRight.Y, pointCenter.Z);
				}

				// Only variable-height decks add the top offset to the end points; for decks of
				// neither type the ends stay only at mid-depth.
				if (Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
				{
					pointLeft = new BXyz(pointLeft.X, pointLeft.Y, pointLeft.Z + offset);
					pointRight = new BXyz(pointRight.X, pointRight.Y, pointRight.Z + offset);
				}

				BCurve curve = new BLine(pointLeft, pointRight);
				BAnalyticalCurve analyticalCurve = new BAnalyticalCurve(this, curve);

				return new[] { analyticalCurve };
			}
		}

		/// <summary>
		/// Wraps each curve of MassDeckOutline as an analytical curve owned by this deck, keeping
		/// its order.
		/// </summary>
		protected override IList<BAnalyticalCurve> GetOutline(BCrossSection crossSection)
		{
			List<BAnalyticalCurve> results = new List<BAnalyticalCurve>();

			foreach (BCurve curve in MassDeckOutline(crossSection))
			{
				results.Add(new BAnalyticalCurve(this, curve));
			}
			return results;
		}

		/// <summary>
		/// Returns the left, center and right analytical points plus one point per bearing found at
		/// the cross section, all shifted like GetAnalyticalCurves so they match the analytical
		/// lines.
		/// </summary>
		protected override IList<BAnalyticalPoint> GetAnalyticalPoints(BCrossSection crossSection)
		{
			if (Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
			{
				var points = new List<BAnalyticalPoint>();
				var offset = Bridge.GetTopOffset(this, crossSection, 0.0);
				var midPoint = new BXyz(0.0, 0.0, GetHeight(crossSection.Station) / 2.0);

				var pointLeft = crossSection.PointLeft.Subtract(midPoint);
				pointLeft = new BXyz(pointLeft.X, pointLeft.Y, pointLeft.Z + offset);

				var pointCenter = crossSection.AlignmentPoint.Subtract(midPoint);
				pointCenter = new BXyz(pointCenter.X, pointCenter.Y, pointCenter.Z + offset);

				var pointRight = crossSection.PointRight.Subtract(midPoint);
				pointRight = new BXyz(pointRight.X, pointRight.Y, pointRight.Z + offset);

				points.Add(new BAnalyticalPoint(this, pointLeft, BElementSide.LeftOuter));
				points.Add(new BAnalyticalPoint(this, pointCenter, BElementSide.Center));
				points.Add(new BAnalyticalPoint(this, pointRight, BElementSide.RightOuter));

				// Each bearing location is brought back into the section frame; its Y is the
				// signed lateral distance, and GetPoint moves it onto the section line at that
				// distance. Positive distances are tagged Left and zero or negative ones Right.
				var child = new List<BBearing>(Bridge.GetElements(crossSection).AsEnumerable<BBearing>());
				foreach (BBearing computationalPoint in child)
				{
					BXyz point = crossSection.TransformBack(computationalPoint.Location);
					var distance = point.Y;
					point = crossSection.GetPoint(distance);
					var pointTransformed = point.Subtract(midPoint);
					pointTransformed = new BXyz(pointTransformed.X, pointTransformed.Y, pointTransformed.Z + offset);

					if (distance > 0)
					{
						points.Add(new BAnalyticalPoint(this, pointTransformed, BElementSide.Left));
					}
					else
					{
						points.Add(new BAnalyticalPoint(this, pointTransformed, BElementSide.Right));
					}
				}

				return points;
			}
			else
			{
				// Non-constant decks: the center always gets the top offset, and the ends and
				// bearings follow the same Flat or VariableHeight Z rules as GetAnalyticalCurves.
				var points = new List<BAnalyticalPoint>();
				{
					var offset = Bridge.GetTopOffset(this, crossSection, 0.0);
					var midPoint = new BXyz(0.0, 0.0, GetHeight(crossSection.Station) / 2.0);

					var pointCenter = crossSection.AlignmentPoint.Subtract(midPoint);
					pointCenter = new BXyz(pointCenter.X, pointCenter.Y, pointCenter.Z + offset);

					var pointLeft = crossSection.PointLeft.Subtract(midPoint);
					var pointRight = crossSection.PointRight.Subtract(midPoint);

					if (Categories.Contains(BElementCategory.Deck.Type.Flat))
					{
						pointLeft = new BXyz(pointLeft.X, pointLeft.Y, pointCenter.Z);
						pointRight = new BXyz(pointRight.X, pointRight.Y, pointCenter.Z);
					}

					if (Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
					{
						pointLeft = new BXyz(pointLeft.X, pointLeft.Y, pointLeft.Z + offset);
						pointRight = new BXyz(pointRight.X, pointRight.Y, pointRight.Z + offset);

						// For variable height the center is given the right end's Z, so center and
						// right share one level.
						pointCenter = new BXyz(pointCenter.X, pointCenter.Y, pointRight.Z);
					}

					points.Add(new BAnalyticalPoint(this, pointLeft, BElementSide.LeftOuter));
					points.Add(new BAnalyticalPoint(this, pointCenter, BElementSide.Center));
					points.Add(new BAnalyticalPoint(this, pointRight, BElementSide.RightOuter));

					var child = new List<BBearing>(Bridge.GetElements(crossSection).AsEnumerable<BBearing>());
					foreach (BBearing computationalPoint in child)
					{
						BXyz point = crossSection.TransformBack(computationalPoint.Location);
						var distance = point.Y;
						point = crossSection.GetPoint(distance);
						var pointTransformed = point.Subtract(midPoint);

						// Bearing points take the Z of the side they lie on for variable height,
						// or the center's Z for flat decks, so they sit on the analytical line of
						// their side.
						if (distance > 0)
						{
							if (Categories.Contains(BElementCategory.Deck.Type.Flat))
							{
								pointTransformed = new BXyz(pointTransformed.X, pointTransformed.Y, pointCenter.Z);
							}

							if (Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
							{
								pointTransformed = new BXyz(pointTransformed.X, pointTransformed.Y, pointLeft.Z);
							}

							points.Add(new BAnalyticalPoint(this, pointTransformed, BElementSide.Left));
						}
						else
						{
							if (Categories.Contains(BElementCategory.Deck.Type.Flat))
							{
								pointTransformed = new BXyz(pointTransformed.X, pointTransformed.Y, pointCenter.Z);
							}

							if (Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
							{
								pointTransformed = new BXyz(pointTransformed.X, pointTransformed.Y, pointRight.Z);
							}
							points.Add(new BAnalyticalPoint(this, pointTransformed, BElementSide.Right));
						}
					}

					return points;
				}
			}
		}

		/// <summary>
		/// Supplies named corner points for string extraction; the names are localized strings read
		/// when the helper is built.
		/// </summary>
		protected class BMassDeckSupportsStrings : SupportsStringsBElement<BMassDeck>
		{
			private string _topLeftName = Strings.StringsExtraction.TopLeft;
			private string _bottomLeftName = Strings.StringsExtraction.BottomLeft;
			private string _topRightName = Strings.StringsExtraction.TopRight;
			private string _bottomRightName = Strings.StringsExtraction.BottomRight;
			private string _topCenterName = Strings.StringsExtraction.TopCenter;
			private string _bottomCenterName = Strings.StringsExtraction.BottomCenter;


			public BMassDeckSupportsStrings(BMassDeck element)
				: base(element)
			{
			}

			/// <summary>
			/// Returns 4 points for flat, 6 for constant height and 5 for other decks, with widths
			/// widened by the alignment offsets and the bottom one depth below the top offset.
			/// Dictionary.Add throws if two of the localized names are equal.
			/// </summary>
			public override IDictionary<string, BXyz> GetPointsAtCrossSection(BCrossSection cs)
			{
				var dictionary = new Dictionary<string, BXyz>();

				var verticalOffset = Element.Bridge.GetTopOffset(Element, cs, 0.0);
				var height = Element.GetHeight(cs.Station);
				var distLeft = cs.DistanceLeft + Element.LeftAlignmentOffset;
				var distRight = cs.DistanceRight + Element.RightAlignmentOffset;

				if (Element.Categories.Contains(BElementCategory.Deck.Type.Flat))
				{
					BXyz leftTop = cs.GetPoint(distLeft, verticalOffset);
					BXyz rightTop = cs.GetPoint(-distRight, verticalOffset);

					BXyz leftBot = cs.GetPoint(distLeft, verticalOffset - height);
					BXyz rightBot = cs.GetPoint(-distRight, verticalOffset - height);

					dictionary.Add(_bottomLeftName, leftBot);
					dictionary.Add(_topLeftName, leftTop);
					dictionary.Add(_topRightName, rightTop);
					dictionary.Add(_bottomRightName, rightBot);
				}
				else if (Element.Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
				{
					BXyz leftTop = cs.GetPoint(distLeft, verticalOffset);
					BXyz rightTop = cs.GetPoint(-distRight, verticalOffset);
					BXyz centerTop = cs.GetPoint(0, verticalOffset);

					BXyz leftBot = cs.GetPoint(distLeft, verticalOffset - height);
					BXyz rightBot = cs.GetPoint(-distRight, verticalOffset - height);
					BXyz centerBot = cs.GetPoint(0, verticalOffset - height);

					dictionary.Add(_bottomLeftName, leftBot);
					dictionary.Add(_topLeftName, leftTop);
					dictionary.Add(_topCenterName, centerTop);
					dictionary.Add(_topRightName, rightTop);
					dictionary.Add(_bottomRightName, rightBot);
					dictionary.Add(_bottomCenterName, centerBot);
				}
				else
				{
					BXyz leftTop = cs.GetPoint(distLeft, verticalOffset);
					BXyz rightTop = cs.GetPoint(-distRight, verticalOffset);
					BXyz centerTop = cs.GetPoint(0, verticalOffset);

					BXyz leftBot = cs.GetPoint(distLeft, verticalOffset - height);
					BXyz rightBot = cs.GetPoint(-distRight, verticalOffset - height);

					dictionary.Add(_bottomLeftName, leftBot);
					dictionary.Add(_topLeftName, leftTop);
					dictionary.Add(_topCenterName, centerTop);
					dictionary.Add(_topRightName, rightTop);
					dictionary.Add(_bottomRightName, rightBot);
				}

				return dictionary;
			}

			/// <summary>
			/// Must list the same names, in the same order and under the same category tests, as
			/// GetPointsAtCrossSection, so callers can match names to the points it returns.
			/// </summary>
			public override IList<string> StringNames()
			{
				var list = new List<string>();

				if (Element.Categories.Contains(BElementCategory.Deck.Type.Flat))
				{
					list.Add(_bottomLeftName);
					list.Add(_topLeftName);
					list.Add(_topRightName);
					list.Add(_bottomRightName);
				}
				else if (Element.Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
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

		/// <summary>
		/// Builds the deck as one Civil 3D solid from a section profile at each creation cross
		/// section.
		/// </summary>
		protected class BMassDeckCivil3D : BElementCivil3D<BMassDeck>
		{
			public BMassDeckCivil3D(BMassDeck element)
				: base(element)
			{

			}
			/// <summary>
			/// Converts the offsets, depth, widths and top offset into interface units, builds one
			/// profile per cross section, joins them into a solid and adds it with the deck color.
			/// Returns true even when no solid was produced.
			/// </summary>
			public override bool Create()
			{
				var factory = Extension.ExtensionCivil.Factory;

				Autodesk.AutoCAD.DatabaseServices.Solid3d solid3d;

				var deckElementsCrossSection = new List<Autodesk.AutoCAD.DatabaseServices.Entity>();
				Autodesk.AutoCAD.DatabaseServices.Entity deckElementCrossSection = null;
				var leftAlignmentOffset = Element.GetCreateInterfaceValue("LeftAlignmentOffset");
				var rightAlignmentOffset = Element.GetCreateInterfaceValue("RightAlignmentOffset");
				bool createSuperelevation = false;
				double previousSlopeLeft = 0;
				double previousSlopeRight = 0;

				// The depth is taken at station 0, which is enough because GetHeight ignores the
				// station.
				var deckHeight = Extension.UnitsBridge.AsInterfaceLength(Element.GetHeight(0));
				foreach (var crossSection in Element.CrossSectionsForElementCreate)
				{
					var leftDistance = leftAlignmentOffset + Extension.UnitsBridge.AsInterfaceLength(crossSection.DistanceLeft);
					var rightDistance = rightAlignmentOffset + Extension.UnitsBridge.AsInterfaceLength(crossSection.DistanceRight);

					var verticalOffset = Extension.UnitsBridge.AsInterfaceLength(Element.Bridge.GetTopOffset(Element, crossSection.Station));

					// The cross section's rotations are passed as a point to orient each profile;
					// the alignment point gives its position.
					var supstationingrop = new Autodesk.AutoCAD.Geometry.Point3d(crossSection.Rotations.X,
																				 crossSection.Rotations.Y,
																				 crossSection.Rotations.Z);

					var axisVector = ExtensionCivil.AsVector3d(crossSection.AlignmentPoint);

					bool addDeckElementCreateCalled = false;
					var deckType = BFactoryCivil3D.DeckType.None;
					double slopeLeft = crossSection.SlopeLeft;
					double slopeRight = crossSection.SlopeRight;

					// Constant height is tested before variable height and flat here, unlike
					// MassDeckOutline, where flat comes first.
					if (Element.Categories.Contains(BElementCategory.Deck.Type.ConstantHeight))
					{
						addDeckElementCreateCalled = true;
						deckType = BFactoryCivil3D.DeckType.ConstantHeight;
					}
					else if (Element.Categories.Contains(BElementCategory.Deck.Type.VariableHeight))
					{
						addDeckElementCreateCalled = true;
						deckType = BFactoryCivil3D.DeckType.InconstHeight;
					}
					else if (Element.Categories.Contains(BElementCategory.Deck.Type.Flat))
					{
						addDeckElementCreateCalled = true;
						// Flat decks take their cross slope from the bottom angle, with the right
						// slope set to its negative, e.g. an AngleBottom of 0.02 rad gives slopes
						// of about 0.02 and -0.02.
						slopeLeft = Math.Tan(crossSection.AngleBottom);
						slopeRight = -slopeLeft;

						deckType = BFactoryCivil3D.DeckType.Flat_UsedOnlySlopeRight;
					}

					if (addDeckElementCreateCalled)
					{
						// The flag is sticky and uses the previous section's slopes, so the first
						// profile never sets it; e.g. previous slopes 0.02 and 0.02 sum to 0.04,
						// which switches superelevation on for this section and all later ones,
						// while 0.02 and -0.02 sum to 0 and leave it off.
						createSuperelevation = createSuperelevation || Math.Abs((previousSlopeLeft + previousSlopeRight)) >= D.DeltaInDoubleComparsion;
						deckElementCrossSection = factory.CreateCrossSectionForDeck(leftDistance,
																													slopeLeft,
																													rightDistance,
																													slopeRight,
																													deckHeight,
																													verticalOffset,
																													supstationingrop,
																													axisVector,
																													deckType,
																													createSuperelevation);

						previousSlopeLeft = slopeLeft;
						previousSlopeRight = slopeRight;
					}

					if (deckElementCrossSection != null)
					{
						deckElementsCrossSection.Add(deckElementCrossSection);
					}
				}

				// The profiles are only needed to build the solid, so they are disposed and the
				// list cleared right after.
				solid3d = factory.SolidFromCrossSection(deckElementsCrossSection);

				foreach (var entity in deckElementsCrossSection)
				{
					entity.Dispose();
				}
				deckElementsCrossSection.Clear();

				// A null solid is skipped silently, and nothing is added to the bridge entity.
				if (solid3d != null)
				{
					solid3d.Color = BDefaultValue.Extension.Civil3D.Colors.Deck.AsCivil();
					factory.CivilBridgeEntity.Add(solid3d);
				}

				return true;
			}

			#region Civil3DElement overrides
			/// <summary>
			/// No deck-specific update; the base behavior is kept.
			/// </summary>
			public override bool Update()
			{
				return base.Update();
			}
			#endregion
		}
	}
}
