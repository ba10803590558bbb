/*
 * Models a bridge support placed at a road station. Its geometric values (station, skew, azimuth,
 * widths, ground level and slopes) live in lazily created BParameter objects, and dependent values
 * are recomputed whenever one of them changes. Each public value property reads and writes through
 * a wrapper that falls back to an empty parameter when the element's Parameters collection lacks
 * the real one. Change handlers form a chain: a station or skew change recomputes azimuth, widths,
 * ground level, levels and slopes from the road's cross sections, while azimuth and skew update
 * each other. Ground level is serialized as an offset from the terrain, and derived classes supply
 * the height and slope hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

using RoadDataModel;
using RoadDataModel.Common;
using RoadDataModel.Road;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Bridge.ElementCategory;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory.BElementCategory;
using REX.Bridges.Common.Bridge.Extensions;
using REX.Bridges.Common.Bridge.Creation;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Standards;
using REX.Bridges.Common.Bridge.Validation;
using REX.Bridges.Common.Tables.BarPlacement;
using StringResources = REX.Bridges.Common.Resources.Strings;

namespace REX.Bridges.Common.Bridge
{
	/// <summary>
	/// Derived classes implement CalculateHeight and the two slope hooks. The base calls
	/// CalculateHeight right after CalculateLevels, so TopLevel and BottomLevel are current, and
	/// calls each slope hook after that side's slope has been recalculated.
	/// </summary>
	public abstract class BSupport : BElement, IBElementWithValidation2
	{
		/// <summary>
		/// Cached levels: TopLevel is the location's Z and BottomLevel is ground level minus
		/// ground-level offset. Both change only when CalculateLevels runs.
		/// </summary>
		public double TopLevel { get { return m_topLevel; } }
		public double BottomLevel { get { return m_bottomLevel; } }

		/// <summary>
		/// Support are using two mechanisms for positioning object.
		/// <return>true if support is using first mechanism for positioning</return>
		/// </summary>
		public override bool EnableBElementWithFirstMechanism { get { return true; } }

		public override bool IsCollection { get { return false; } }

		/// <summary>
		/// Like the other value properties, this reads and writes through the wrapper property.
		/// When the parameter is not in Parameters, reads and writes act on
		/// BParameter&lt;IBStation&gt;.Empty instead of the real parameter.
		/// </summary>
		public override double Station { get { return this.StationParameter.Value; } set { this.StationParameter.Value = value; } }
		public override double SkewAngle { get { return this.SkewAngleParameter.Value; } set { this.SkewAngleParameter.Value = value; } }
		/// <summary>
		/// GetCrossSectionAngleRad returns its argument unchanged, so this is SkewAngle in radians,
		/// the same value as CrossSectionAngleRad below.
		/// </summary>
		public double SkewAngleForCrossSection { get { return GetCrossSectionAngleRad(SkewAngle); } }
		/// <summary>
		/// No conversion is applied: it returns Station as stored, and that value is what the road
		/// wrapper lookups receive.
		/// </summary>
		public double StationInLandXMLUnits { get { return Station; } }

        public double LeftAlignmentOffset { get { return this.LeftAlignmentOffsetParameter.Value; } set { this.LeftAlignmentOffsetParameter.Value = value; } }
        public double RightAlignmentOffset { get { return this.RightAlignmentOffsetParameter.Value; } set { this.RightAlignmentOffsetParameter.Value = value; } }

		public double GroundLevelOffset { get { return this.GroundLevelOffsetParameter.Value; } set { this.GroundLevelOffsetParameter.Value = value; } }

		/// <summary>
		/// These setters are used only by CalculateWidth, which derives each side from the cross
		/// section plus that side's alignment offset.
		/// </summary>
		public double LeftWidth { get { return this.LeftWidthParameter.Value; } protected set { this.LeftWidthParameter.Value = value; } }
		public double RightWidth { get { return this.RightWidthParameter.Value; } protected set { this.RightWidthParameter.Value = value; } }
		public double Width { get { return this.WidthParameter.Value; } protected set { this.WidthParameter.Value = value; } }
		public double Height { get { return this.HeightParameter.Value; } protected set { this.HeightParameter.Value = value; } }

		public override double Azimuth { get { return this.AzimuthParameter.Value; } set { this.AzimuthParameter.Value = value; } }
		public override double AzimuthCreateValue { get { return GetCreateValue(this.AzimuthParameter); } }
		public double GroundLevel { get { return this.GroundLevelParameter.Value; } set { this.GroundLevelParameter.Value = value; } }
		/// <summary>
		/// Display ground level is GroundLevel without the LandXML movement vector's Z. Writing it
		/// makes its handler add that Z back and store the result in GroundLevel.
		/// </summary>
		public double DisplayGroundLevel { get { return ((BParameter<IBLength>)this.DisplayGroundLevelParameter).Value; } set { ((BParameter<IBLength>)this.DisplayGroundLevelParameter).Value = value; } }

		public double PGLToGroundDistance
		{
			get
			{
				// Vertical distance from the alignment point at this station down to GroundLevel,
				// queried on every read. For example, alignment Z 112 and ground level 100 give
				// 12.
				BXyz xyz = this.Bridge.RoadWrapper.GetAlignmentPointAtStation(StationInLandXMLUnits);
				return xyz.Z - this.GroundLevel;
			}
		}

        public double Slope { get { return this.SlopeParameter.Value; } protected set { this.SlopeParameter.Value = value; } }
        public double SlopeAngle { get { return this.SlopeAngleParameter.Value; } protected set { this.SlopeAngleParameter.Value = value; } }

		public double LeftSlope { get { return LeftSlopeParameter.Value; } protected set { LeftSlopeParameter.Value = value; } }
		public double RightSlope { get { return RightSlopeParameter.Value; } protected set { RightSlopeParameter.Value = value; } }
        public double RightSlopeAngle { get { return this.RightSlopeAngleParameter.Value; } protected set { this.RightSlopeAngleParameter.Value = value; } }
        public double LeftSlopeAngle { get { return this.LeftSlopeAngleParameter.Value; } protected set { this.LeftSlopeAngleParameter.Value = value; } }

        /// <summary>
        /// Backing fields for the parameters. Each one is built on first access of its Core
        /// property, which also attaches its handler and validators exactly once.
        /// </summary>
        private BParameter<IBStation> m_stationParameterCore;
        private BParameter<IBAngle> m_skewAngleParameterCore;
        private BParameter<IBLength> m_leftAlignmentOffsetParameterCore;
        private BParameter<IBLength> m_rightAlignmentOffsetParameterCore;
        private BParameter<IBLength> m_widthParameterCore;
        private BParameter<IBLength> m_heightParameterCore;
        private BParameter<IBLength> m_groundLevelOffsetParameterCore;
        private BParameter<IBLength> m_groundLevelParameterCore;
        private BParameter<IBLength> m_DisplayGroundLevelParameterCore;
        private BParameter<IBLength> m_leftWidthParameterCore;
        private BParameter<IBLength> m_rightWidthParameterCore;
        private BParameter<IBAngle> m_azimuthParameterCore;
        private BParameter<IBSlope> m_slopeParameterCore;
        private BParameter<IBAngle> m_slopeAngleParameterCore;
        private BParameter<IBSlope> m_leftSlopeParameterCore;
        private BParameter<IBSlope> m_rightSlopeParameterCore;
        private BParameter<IBAngle> m_leftSlopeAngleParameterCore;
        private BParameter<IBAngle> m_rightSlopeAngleParameterCore;

        /// <summary>
        /// Written only by CalculateLevels and read through TopLevel and BottomLevel.
        /// </summary>
        private double m_topLevel;
        private double m_bottomLevel;

		/// <summary>
		/// TopLevel is the location's Z, so a move must refresh the cached levels. They are
		/// refreshed before the height so that CalculateHeight sees the new TopLevel and
		/// BottomLevel.
		/// </summary>
		protected override void SetSpaceLocation(BXyz newLocation)
		{
			base.SetSpaceLocation(newLocation);

			this.CalculateLevels();
			this.CalculateHeight();
		}

        // Selektory
		#region Station

		BParameter<IBStation> StationParameterCore
		{
			get
			{
				// On first access the parameter is built and its combo box is filled with the
				// station of every full cross section of the road. The bridge's road therefore has
				// to be reachable at that point.
				if (m_stationParameterCore == null)
				{
					m_stationParameterCore = new BParameter<IBStation>(this, "Station", BParameterSymbol.Station, "Dimensions");
                    m_stationParameterCore.AddValidationFunction(this.StationStrongValidation);
					m_stationParameterCore.ValueChanged += new EventHandler(m_stationParameterCore_ValueChanged);
					m_stationParameterCore.Visible = false;
					CrossSectionCollection crossSectionCollection = this.Bridge.RoadWrapper.Road.FullCrossSections;

					var stations = new List<double>();
					foreach (var item in crossSectionCollection)
					{
						stations.Add(item.Sta);
					}

					m_stationParameterCore.ComboBoxItem.Preset(stations.ToArray(), -1);
				}
				return m_stationParameterCore;
			}
		}

		/// <summary>
		/// Rejects a station outside the road's start-to-end range and adds the localized error to
		/// the parameter; both endpoints are accepted. For a road from 0 to 500, 500 passes and
		/// 500.01 fails.
		/// </summary>
		private bool StationStrongValidation(IBParameter parameter, double value)
		{
			BElement element = parameter.Element;
			double maxRoadBound = value;
			double endStation = this.Bridge.RoadWrapper.GetRoadEndStation();
			double startStation = this.Bridge.RoadWrapper.GetRoadStartStation();
			if (maxRoadBound > endStation || maxRoadBound < startStation)
			{
				parameter.AddErrorText(StringResources.Bridge.BParameter_ValidationError_StationOutsideRoadBounds);
				return false;
			}
			return true;
		}

		/// <summary>
		/// The order matters. Azimuth and widths use the new station's cross section. Ground level
		/// must be refreshed before CalculateLevels derives BottomLevel from it. The slopes follow,
		/// and OnNameChanged is raised last.
		/// </summary>
		void m_stationParameterCore_ValueChanged(object sender, EventArgs e)
		{
			this.CalculateAzimuth();
            this.CalculateWidth();
			this.CalculateGroundLevel();
            this.CalculateLevels();
            this.CalculateLeftSlope();
            this.CalculateRightSlope();
			this.OnNameChanged();
		}

		/// <summary>
		/// Wrapper used by the public accessors. If the core parameter is not part of Parameters,
		/// it returns the shared Empty parameter, so reads and writes never reach the real station
		/// parameter. Every other ...Parameter wrapper below follows the same rule.
		/// </summary>
		private BParameter<IBStation> StationParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.StationParameterCore))
				{
					return BParameter<IBStation>.Empty;
				}
				return this.StationParameterCore;
			}
		}

		/// <summary>
		/// User can assign a ComboBoxItem to be displayed when a user clicks on this element in the tree.
		/// If not assigned, a ComboBox displaying the Value, with a list of the correct units will be displayed.
		/// </summary>
		public IBComboBoxItem StationComboBoxItem
		{
			get { return this.StationParameter.ComboBoxItem; }
			set { this.StationParameter.ComboBoxItem = value; }
		}

		#endregion

		#region Skew Angle

		BParameter<IBAngle> SkewAngleParameterCore
		{
			get
			{
				if (m_skewAngleParameterCore == null)
				{
                    m_skewAngleParameterCore = new BParameter<IBAngle>(this, "SkewAngle", BParameterSymbol.SkewAngle, "Dimensions");
					// The RevitXml flag is cleared for piers and set for every other support; the
					// height parameter uses the opposite rule.
					m_skewAngleParameterCore.RevitXml = !(this is BPier);
					m_skewAngleParameterCore.ValueChanged += new EventHandler(m_skewAngleParameterCore_ValueChanged);
					m_skewAngleParameterCore.Visible = false;
					m_skewAngleParameterCore.AddValidationFunction(this.SkewAngleParameterCoreStrongValidation);
					m_skewAngleParameterCore.RefreshFromContext = false;
				}
				return m_skewAngleParameterCore;
			}
		}

		/// <summary>
		/// Metoda kontroluje min/max hodnoty pro Skew
		/// </summary>
		private bool SkewAngleParameterCoreStrongValidation(IBParameter parameter, double value)
		{
			// Validates the raw radian value and writes the min/max message onto the skew
			// parameter.
			return ValidateSkewAngle(value, true);
		}

		/// <summary>
		/// Metoda kontroluje min/max hodnoty pro Skew
		/// </summary>
		/// <param name="valueBase">Base value in RAD</param>
		/// <param name="setErrorTexts">Default is true</param>
		private bool ValidateSkewAngle(double valueBase, bool setErrorTexts)
		{
			// When setErrorTexts is false, nothing is written to the skew parameter. This lets the
			// azimuth validation reuse the range check and report its own message.
			double minvalue = BDefaultValue.Bridge.BSupport.SKEWANGLE_MINVALUE;
			double maxvalue = BDefaultValue.Bridge.BSupport.SKEWANGLE_MAXVALUE;

			if (BComparer.CompareAngle(valueBase, minvalue) < 0 || BComparer.CompareAngle(valueBase, maxvalue) > 0)
			{
				if (setErrorTexts)
				{
					// Both bounds are formatted with this element's Extension through
					// DisplayFormatValue, so the message shows them in display form.
					m_skewAngleParameterCore.AddErrorText(
						String.Format(StringResources.Bridge.BParameter_ValidationError_SkewAngleMinMax,
						BParameter<IBAngle>.DisplayFormatValue(this.Extension, minvalue),
						BParameter<IBAngle>.DisplayFormatValue(this.Extension, maxvalue)));
				}
				return false;
			}

			return true;
		}

		/// <summary>
		/// Vykreslení pootočeního skew
		/// </summary>
		/// <param name="sender">Objekt, který vyvolal UI událost</param>
		/// <param name="e">Argumenty události</param>
		void m_skewAngleParameterCore_ValueChanged(object sender, EventArgs e)
		{
			// Azimuth, widths and slopes are re-derived from the cross section taken at the new
			// skew. OnSkewAngleChanged is called afterwards so derived classes react to already
			// updated values.
			this.CalculateAzimuth();
            this.CalculateWidth();
            this.CalculateLeftSlope();
            this.CalculateRightSlope();
			this.OnSkewAngleChanged();
		}

		/// <summary>
		/// Empty hook, called after the base recalculation whenever the skew changes.
		/// </summary>
		protected virtual void OnSkewAngleChanged()
		{
		}

		private BParameter<IBAngle> SkewAngleParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.SkewAngleParameterCore))
				{
					return BParameter<IBAngle>.Empty;
				}
				return this.SkewAngleParameterCore;
			}
		}

		/// <summary>
		/// User can assign a IBEditBoxItem to be displayed when a user clicks on this element in the tree.
		/// If not assigned, an EditBox displaying the String Value will be displayed.
		/// </summary>
		public IBEditBoxItem SkewAngleEditBoxItem
		{
			get { return this.SkewAngleParameter.EditBoxItem; }
			set { this.SkewAngleParameter.EditBoxItem = value; }
		}

		#endregion

		#region Left Alignment Offset

		BParameter<IBLength> LeftAlignmentOffsetParameterCore
		{
			get
			{
				if (m_leftAlignmentOffsetParameterCore == null)
				{
					m_leftAlignmentOffsetParameterCore = new BParameter<IBLength>(this, "LeftAlignmentOffset", BParameterSymbol.LeftAlignmentOffset, "Dimensions");
					m_leftAlignmentOffsetParameterCore.ValueChanged += new EventHandler(m_leftAlignmentOffsetParameterCore_ValueChanged);
					m_leftAlignmentOffsetParameterCore.AddValidationFunction(this.LeftAlignmentOffsetStrongValidation);
					m_leftAlignmentOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_leftAlignmentOffsetParameterCore));
				}

				return m_leftAlignmentOffsetParameterCore;
			}
		}

		/// <summary>
		/// Accepts every value, so only the shared MaxLengthValue check limits the left offset.
		/// </summary>
		private bool LeftAlignmentOffsetStrongValidation(IBParameter parameter, double value)
		{
			return true;
		}

		/// <summary>
		/// An alignment offset widens or narrows one side, so the widths are recomputed. For
		/// example, a left offset of 0.5 with cross-section left distance 6 gives LeftWidth 6.5.
		/// </summary>
		void m_leftAlignmentOffsetParameterCore_ValueChanged(object sender, EventArgs e)
		{
			CalculateWidth();
		}

		private BParameter<IBLength> LeftAlignmentOffsetParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.LeftAlignmentOffsetParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.LeftAlignmentOffsetParameterCore;
			}
		}
		#endregion

		#region Right Alignment Offset

		BParameter<IBLength> RightAlignmentOffsetParameterCore
		{
			get
			{
				if (m_rightAlignmentOffsetParameterCore == null)
				{
					m_rightAlignmentOffsetParameterCore = new BParameter<IBLength>(this, "RightAlignmentOffset", BParameterSymbol.RightAlignmentOffset, "Dimensions");
					m_rightAlignmentOffsetParameterCore.ValueChanged += new EventHandler(m_rightAlignmentOffsetParameterCore_ValueChanged);
					m_rightAlignmentOffsetParameterCore.AddValidationFunction(this.RightAlignmentOffsetStrongValidation);
					m_rightAlignmentOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_rightAlignmentOffsetParameterCore));
				}

				return m_rightAlignmentOffsetParameterCore;
			}
		}

		/// <summary>
		/// Accepts every value; only MaxLengthValue limits the right offset.
		/// </summary>
		private bool RightAlignmentOffsetStrongValidation(IBParameter parameter, double value)
		{
			return true;
		}

		void m_rightAlignmentOffsetParameterCore_ValueChanged(object sender, EventArgs e)
		{
			CalculateWidth();
		}

		private BParameter<IBLength> RightAlignmentOffsetParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.RightAlignmentOffsetParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.RightAlignmentOffsetParameterCore;
			}
		}

		#endregion

		#region Width

		BParameter<IBLength> WidthParameterCore
		{
			get
			{
				if (m_widthParameterCore == null)
				{
					m_widthParameterCore = new BParameter<IBLength>(this, "Width", BParameterSymbol.Width, "Dimensions");
					m_widthParameterCore.RevitXml = false;
					// Read-only and without a change handler: its value is written only by
					// CalculateWidth, as LeftWidth + RightWidth.
					m_widthParameterCore.ReadOnly = true;
					m_widthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_widthParameterCore));
					m_widthParameterCore.RefreshFromContext = false;
				}
				return m_widthParameterCore;
			}
		}
		private BParameter<IBLength> WidthParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.WidthParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.WidthParameterCore;
			}
		}

		#endregion

		#region Height

		BParameter<IBLength> HeightParameterCore
		{
			get
			{
				if (m_heightParameterCore == null)
				{
					m_heightParameterCore = new BParameter<IBLength>(this, "Height", BParameterSymbol.Height, "Dimensions");
					// No base method writes the height. Derived code sets it through the protected
					// Height setter, and it is flagged RevitXml only for piers.
					m_heightParameterCore.RevitXml = this is BPier;
					m_heightParameterCore.ReadOnly = true;
					m_heightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_heightParameterCore));
					m_heightParameterCore.RefreshFromContext = false;
				}
				return m_heightParameterCore;
			}
		}
		private BParameter<IBLength> HeightParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.HeightParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.HeightParameterCore;
			}
		}

		#endregion

		#region Azimuth

		BParameter<IBAngle> AzimuthParameterCore
		{
			get
			{
				if (m_azimuthParameterCore == null)
				{
                    m_azimuthParameterCore = new BParameter<IBAngle>(this, "Azimuth", BParameterSymbol.Azimuth, "Dimensions");
					m_azimuthParameterCore.Visible = false;
					m_azimuthParameterCore.AddValidationFunction(this.AzimuthParameterStrongValidation);
					m_azimuthParameterCore.ValueChanged += new EventHandler(m_azimuthParameterCore_ValueChanged);
				}
				return m_azimuthParameterCore;
			}
		}

		/// <summary>
		/// Metoda kontroluje min/max hodnoty pro Azimuth
		/// </summary>
		private bool AzimuthParameterStrongValidation(IBParameter parameter, double value)
		{
			// Converts the candidate azimuth into the skew it implies and checks that skew
			// silently. An azimuth is therefore refused exactly when its skew would be out of
			// range, with the message placed on the azimuth parameter instead of the skew.
			double azimuthValue = value;
			double calcSkewAngleInRad = this.GetSkewAngleValue(azimuthValue);

			if (!ValidateSkewAngle(calcSkewAngleInRad, false))
			{
				m_azimuthParameterCore.AddErrorText(
					String.Format(StringResources.Bridge.BParameter_ValidationError_InvalidStationAzimuth,
					BParameter<IBAngle>.DisplayFormatValue(this.Extension, BDefaultValue.Bridge.BSupport.SKEWANGLE_MINVALUE),
					BParameter<IBAngle>.DisplayFormatValue(this.Extension, BDefaultValue.Bridge.BSupport.SKEWANGLE_MAXVALUE)));
				return false;
			}

			return true;
		}

		/// <summary>
		/// Při změně azimuthu je přepočítaván do měněn SkewAngle 
		/// </summary>
		/// <param name="sender">Objekt, který vyvolal UI událost</param>
		/// <param name="e">Argumenty události</param>
		void m_azimuthParameterCore_ValueChanged(object sender, EventArgs e)
		{
			// The implied skew is azimuth minus the cross-section azimuth at angle 0, for example
			// 1.5 - 1.2 = 0.3 rad. The skew and azimuth handlers write each other, and writing
			// only when the angle comparer sees a difference lets that exchange stop once both
			// agree.
			double calculatedSkewAngle = this.GetSkewAngleValue(this.Azimuth);
			if (!BComparer.Angle.Default.Equals(calculatedSkewAngle, this.SkewAngle))
			{
				this.SkewAngle = calculatedSkewAngle;
			}
		}

		private BParameter<IBAngle> AzimuthParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.AzimuthParameterCore))
				{
					return BParameter<IBAngle>.Empty;
				}
				return this.AzimuthParameterCore;
			}
		}

		/// <summary>
		/// User can assign a IBEditBoxItem to be displayed when a user clicks on this element in the tree.
		/// If not assigned, an EditBox displaying the String Value will be displayed.
		/// </summary>
		public IBEditBoxItem AzimuthEditBoxItem
		{
			get { return this.AzimuthParameter.EditBoxItem; }
			set { this.AzimuthParameter.EditBoxItem = value; }
		}

		#endregion

        #region GroundLevelOffset

		BParameter<IBLength> GroundLevelOffsetParameterCore
		{
			get
			{
				if (m_groundLevelOffsetParameterCore == null)
				{
					m_groundLevelOffsetParameterCore = new BParameter<IBLength>(this, "GroundLevelOffset", BParameterSymbol.GroundLevelOffset, "Dimensions");
					m_groundLevelOffsetParameterCore.ValueChanged += new System.EventHandler(m_groundLevelOffsetParameterCore_ValueChanged);
					m_groundLevelOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_groundLevelOffsetParameterCore));
				}

				return m_groundLevelOffsetParameterCore;
			}
		}

		/// <summary>
		/// The offset moves BottomLevel, so the levels are recomputed before the height.
		/// </summary>
		private void m_groundLevelOffsetParameterCore_ValueChanged(object sender, System.EventArgs e)
		{
			this.CalculateLevels();
			this.CalculateHeight();
		}

		private BParameter<IBLength> GroundLevelOffsetParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.GroundLevelOffsetParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.GroundLevelOffsetParameterCore;
			}
		}

		#endregion

		#region GroundLevel

		BParameter<IBLength> GroundLevelParameterCore
		{
			get
			{
				if (m_groundLevelParameterCore == null)
				{
					m_groundLevelParameterCore = new BParameter<IBLength>(this, "GroundLevel", BParameterSymbol.GroundLevel, "Dimensions");
					m_groundLevelParameterCore.ValueChanged += new System.EventHandler(m_groundLevelParameterCore_ValueChanged);
					m_groundLevelParameterCore.Visible = false;
				}
				return m_groundLevelParameterCore;
			}
		}

		/// <summary>
		/// GroundLevel is written by the station handler, the display handler and the deserializing
		/// constructor. Each write refreshes the levels and then the height.
		/// </summary>
		private void m_groundLevelParameterCore_ValueChanged(object sender, System.EventArgs e)
		{
			this.CalculateLevels();
			this.CalculateHeight();
		}

		private BParameter<IBLength> GroundLevelParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.GroundLevelParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.GroundLevelParameterCore;
			}
		}

		#endregion

		#region GroundLevel (without trajectory movement)

		private BParameter<IBLength> DisplayGroundLevelParameterCore
		{
			get
			{
				if (m_DisplayGroundLevelParameterCore == null)
				{
					// Shares the GroundLevel symbol but has its own name, so it is a separate
					// parameter holding the level without the LandXML movement.
					m_DisplayGroundLevelParameterCore = new BParameter<IBLength>(this, "DisplayGroundLevel", BParameterSymbol.GroundLevel, "Dimensions");
					m_DisplayGroundLevelParameterCore.ValueChanged += new System.EventHandler(m_DisplayGroundLevelParameterCore_ValueChanged);
					m_DisplayGroundLevelParameterCore.Visible = false;
				}
				return m_DisplayGroundLevelParameterCore;
			}
		}

		void m_DisplayGroundLevelParameterCore_ValueChanged(object sender, EventArgs e)
		{
			// Converts the displayed level back to the model by adding the movement vector's Z,
			// which is 0 when the project has no movement information. For example, displayed 100
			// with Z 5 gives 105. The write happens only on a length difference, so when
			// CalculateGroundLevel sets the display to GroundLevel minus Z, the echo leaves
			// GroundLevel untouched.
			LandXMLProject project = this.Bridge.RoadWrapper.Road.ParentAlignment.ParentAlignment.ParentRoad.ParentProject;

			double movementInformationZ = 0.0d;
			if (project.MovementInformation != null)
			{
				var movementInformationVector = project.MovementInformation.GetMovementVector();
				movementInformationZ = movementInformationVector.Z.Value;
			}

			double value = m_DisplayGroundLevelParameterCore.Value + movementInformationZ;

			if (BComparer.UnequalsLength(this.GroundLevel, value))
			{
				this.GroundLevel = value;
			}
		}

		private BParameter<IBLength> DisplayGroundLevelParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.DisplayGroundLevelParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.DisplayGroundLevelParameterCore;
			}
		}

		/// <summary>
		/// User can assign a IBEditBoxItem to be displayed when a user clicks on this element in the tree.
		/// If not assigned, an EditBox displaying the String Value will be displayed.
		/// </summary>
		public virtual IBEditBoxItem DisplayGroundLevelEditBoxItem
		{
			// Unlike the other editor properties, this one uses the core parameter directly, so it
			// still reaches the real parameter when that parameter is not in Parameters.
			get { return this.DisplayGroundLevelParameterCore.EditBoxItem; }
			set { this.DisplayGroundLevelParameterCore.EditBoxItem = value; }
		}

		#endregion

		#region LeftWidth

		BParameter<IBLength> LeftWidthParameterCore
		{
			get
			{
				if (m_leftWidthParameterCore == null)
				{
					m_leftWidthParameterCore = new BParameter<IBLength>(this, "LeftWidth", BParameterSymbol.LeftWidth, "Dimensions");
					m_leftWidthParameterCore.RevitXml = true;
					m_leftWidthParameterCore.Visible = false;
					m_leftWidthParameterCore.RefreshFromContext = false;
					m_leftWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_leftWidthParameterCore));
				}
				return m_leftWidthParameterCore;
			}
		}

		private BParameter<IBLength> LeftWidthParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.LeftWidthParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.LeftWidthParameterCore;
			}
		}

		#endregion

		#region RightWidth

		BParameter<IBLength> RightWidthParameterCore
		{
			get
			{
				if (m_rightWidthParameterCore == null)
				{
					m_rightWidthParameterCore = new BParameter<IBLength>(this, "RightWidth", BParameterSymbol.RightWidth, "Dimensions");
					m_rightWidthParameterCore.RevitXml = true;
					m_rightWidthParameterCore.Visible = false;
					m_rightWidthParameterCore.RefreshFromContext = false;
					m_rightWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_rightWidthParameterCore));
				}
				return m_rightWidthParameterCore;
			}
		}

		private BParameter<IBLength> RightWidthParameter
		{
			get
			{
				if (!this.Parameters.Contains(this.RightWidthParameterCore))
				{
					return BParameter<IBLength>.Empty;
				}
				return this.RightWidthParameterCore;
			}
		}

		#endregion

        #region Slope (One/Two)

        BParameter<IBSlope> SlopeParameterCore
        {
            get
            {
                if (m_slopeParameterCore == null)
                {
                    // GetParameters lists this only for supports in the OneSlope category. Each
                    // change refreshes SlopeAngle through the handler below.
                    m_slopeParameterCore = new BParameter<IBSlope>(this, "Abutment_Slope", BParameterSymbol.Slope, "Dimensions");
                    m_slopeParameterCore.RevitXml = true;
                    m_slopeParameterCore.Visible = false;
                    m_slopeParameterCore.ValueChanged += new EventHandler(m_slopeParameterCore_ValueChanged);
                    m_slopeParameterCore.RefreshFromContext = false;
                }
                return m_slopeParameterCore;
            }
        }

		private void m_slopeParameterCore_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateSlopeAngle();
        }

        private BParameter<IBSlope> SlopeParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.SlopeParameterCore))
                {
                    return BParameter<IBSlope>.Empty;
                }
                return this.SlopeParameterCore;
            }
        }

        BParameter<IBAngle> SlopeAngleParameterCore
        {
            get
            {
                if (m_slopeAngleParameterCore == null)
                {
                    // Created with a null name and symbol and no change handler; its value is
                    // written only by CalculateSlopeAngle.
                    m_slopeAngleParameterCore = new BParameter<IBAngle>(this, null, null);
                    m_slopeAngleParameterCore.Visible = false;
                    m_slopeAngleParameterCore.RefreshFromContext = false;
                }
                return m_slopeAngleParameterCore;
            }
        }

        private BParameter<IBAngle> SlopeAngleParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.SlopeAngleParameterCore))
                {
                    return BParameter<IBAngle>.Empty;
                }
                return this.SlopeAngleParameterCore;
            }
        }

        #endregion

        #region Slopes (Two)

        BParameter<IBSlope> LeftSlopeParameterCore
        {
            get
            {
                if (m_leftSlopeParameterCore == null)
                {
                    // GetParameters lists this only for TwoSlopes supports. Each change refreshes
                    // LeftSlopeAngle.
                    m_leftSlopeParameterCore = new BParameter<IBSlope>(this, "LeftSlope", BParameterSymbol.LeftSlope, "Dimensions");
                    m_leftSlopeParameterCore.RevitXml = false;
                    m_leftSlopeParameterCore.Visible = false;
                    m_leftSlopeParameterCore.ValueChanged += new EventHandler(m_leftSlopeParameterCore_ValueChanged);
                    m_leftSlopeParameterCore.RefreshFromContext = false;
                }
                return m_leftSlopeParameterCore;
            }
        }

		private void m_leftSlopeParameterCore_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateLeftSlopeAngle();
        }

        private BParameter<IBSlope> LeftSlopeParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.LeftSlopeParameterCore))
                {
                    return BParameter<IBSlope>.Empty;
                }
                return this.LeftSlopeParameterCore;
            }
        }

        BParameter<IBSlope> RightSlopeParameterCore
        {
            get
            {
                if (m_rightSlopeParameterCore == null)
                {
                    // Right-side counterpart of LeftSlope: listed only for TwoSlopes supports, and
                    // each change refreshes RightSlopeAngle.
                    m_rightSlopeParameterCore = new BParameter<IBSlope>(this, "RightSlope", BParameterSymbol.RightSlope, "Dimensions");
                    m_rightSlopeParameterCore.RevitXml = false;
                    m_rightSlopeParameterCore.Visible = false;
                    m_rightSlopeParameterCore.ValueChanged += new EventHandler(m_rightSlopeParameterCore_ValueChanged);
                    m_rightSlopeParameterCore.RefreshFromContext = false;
                }
                return m_rightSlopeParameterCore;
            }
        }

		private void m_rightSlopeParameterCore_ValueChanged(object sender, EventArgs e)
        {
            this.CalculateRightSlopeAngle();
        }

        private BParameter<IBSlope> RightSlopeParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.RightSlopeParameterCore))
                {
                    return BParameter<IBSlope>.Empty;
                }
                return this.RightSlopeParameterCore;
            }
        }

        BParameter<IBAngle> LeftSlopeAngleParameterCore
        {
            get
            {
                if (m_leftSlopeAngleParameterCore == null)
                {
                    // Holds the angle that CalculateLeftSlopeAngle derives from LeftSlope; it has
                    // no handler of its own.
                    m_leftSlopeAngleParameterCore = new BParameter<IBAngle>(this, "LeftSlopeAngle", BParameterSymbol.LeftSlopeAngleSymbol);
                    m_leftSlopeAngleParameterCore.RevitXml = true;
                    m_leftSlopeAngleParameterCore.RefreshFromContext = false;
                    m_leftSlopeAngleParameterCore.Visible = false;
                }
                return m_leftSlopeAngleParameterCore;
            }
        }

        private BParameter<IBAngle> LeftSlopeAngleParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.LeftSlopeAngleParameterCore))
                {
                    return BParameter<IBAngle>.Empty;
                }
                return this.LeftSlopeAngleParameterCore;
            }
        }

        BParameter<IBAngle> RightSlopeAngleParameterCore
        {
            get
            {
                if (m_rightSlopeAngleParameterCore == null)
                {
                    m_rightSlopeAngleParameterCore = new BParameter<IBAngle>(this, "RightSlopeAngle", BParameterSymbol.RightSlopeAngleSymbol);
                    m_rightSlopeAngleParameterCore.RevitXml = true;
                    m_rightSlopeAngleParameterCore.RefreshFromContext = false;
                    m_rightSlopeAngleParameterCore.Visible = false;
                }
                return m_rightSlopeAngleParameterCore;
            }
        }

        private BParameter<IBAngle> RightSlopeAngleParameter
        {
            get
            {
                if (!this.Parameters.Contains(this.RightSlopeAngleParameterCore))
                {
                    return BParameter<IBAngle>.Empty;
                }
                return this.RightSlopeAngleParameterCore;
            }
        }

        #endregion

        public BSupport(BBridge bridge)
            : base(bridge)
        {
        }

        /// <summary>
        /// Rebuilds state from serialized data. Ground level is restored relative to the current
        /// terrain, skew is read by parameter name, and widths and slopes are recomputed from the
        /// road.
        /// </summary>
        public BSupport(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            //Get Ground Level
            double actualGroundLevel = this.GetGroundLevel(this.StationInLandXMLUnits);
            // The stored value is the terrain-derived level minus the saved GroundLevel. If the
            // key is absent, or reading it throws for any other reason, the difference stays 0 and
            // GroundLevel falls back to the terrain level.
            double loadedGroundLevelDifference = 0d;
            try
            {
                loadedGroundLevelDifference = info.GetDouble("GroundLevelDifference");
            }
            catch
            {
                // Ignorace - pokud by bylo potřeba, ve starších verzích není implementován
            }
            // Keeps the offset from terrain rather than the absolute level. With a stored
            // difference of 1, terrain at 101 gives 100, and terrain at 103 gives 102.
            this.GroundLevel = actualGroundLevel - loadedGroundLevelDifference;

            double skewAngleRad = this.SkewAngle;
            string skewAngleParameterName = BFormats.ParameterName(this.SkewAngleParameterCore);
            // The value goes straight to the core parameter, bypassing the Parameters membership
            // check that the SkewAngle setter applies. If the key is absent, the current skew
            // stays.
            if (BEx.TryGetValue(info, skewAngleParameterName, out skewAngleRad))
            {
                this.SkewAngleParameterCore.Value = skewAngleRad;
            }

            // Widths are always recomputed; slopes only for TwoSlopes supports. Each side's angle
            // is computed after its slope, because it is derived from it.
            CalculateWidth();
            if (this.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                CalculateRightSlope();
                CalculateRightSlopeAngle();
                CalculateLeftSlope();
                CalculateLeftSlopeAngle();
            }
        }

        /// <summary>
        /// Jakýkoliv nově vzniklý parametr Element nemusí znát, proto lze použít tuto metodu pro hledání parametrů, které Element nezná
        /// </summary>
        /// <returns>Pole parametrů</returns>
        public override IEnumerable<IBParameter> GetParameters()
        {
            // Core getters build any parameter not yet created, along with its handlers. The slope
            // entries depend on the category: TwoSlopes adds the four left and right ones,
            // OneSlope adds the single slope and its angle, and a support in both categories gets
            // all six.
            foreach (var parameter in base.GetParameters())
            {
                yield return parameter;
            }

            yield return this.StationParameterCore;
            yield return this.SkewAngleParameterCore;
            yield return this.LeftAlignmentOffsetParameterCore;
            yield return this.RightAlignmentOffsetParameterCore;
            yield return this.WidthParameterCore;
            yield return this.HeightParameterCore;
            yield return this.GroundLevelOffsetParameterCore;
            yield return this.GroundLevelParameterCore;
            yield return this.DisplayGroundLevelParameterCore;
            yield return this.LeftWidthParameterCore;
            yield return this.RightWidthParameterCore;
            yield return this.AzimuthParameterCore;

            if (this.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                yield return this.LeftSlopeParameterCore;
                yield return this.RightSlopeParameterCore;
                yield return this.LeftSlopeAngleParameterCore;
                yield return this.RightSlopeAngleParameterCore;
            }
            if (this.Categories.Contains(BElementCategory.Slope.Sub.OneSlope))
            {
                yield return this.SlopeParameterCore;
                yield return this.SlopeAngleParameterCore;
            }
        }

        /// <summary>
        /// Identity conversion: the skew angle is used directly as the cross-section angle.
        /// </summary>
        public static double GetCrossSectionAngleRad(double skewAngle)
		{
			return skewAngle;
		}

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Saves GroundLevel only as its difference from the terrain-derived level at this
            // station. For example, terrain 101 and ground level 100 store 1, and the
            // deserializing constructor reverses this.
            double actualGroundLevel = this.GetGroundLevel(this.StationInLandXMLUnits);
            double diference = actualGroundLevel - this.GroundLevel;
            info.AddValue("GroundLevelDifference", diference);
        }

		#region Azimuth

		private BXyz GetSecondPointForAzimuth(double stationInLandXMLUnits)
		{
			// The second point lies 0.01 station units ahead on the alignment. It is paired with
			// the point at the station itself, and both are handed to the road wrapper's azimuth
			// calculation.
			return this.Bridge.RoadWrapper.GetAlignmentPointAtStation(stationInLandXMLUnits + 0.01d);
		}

		private double GetAzimuthFromCrossSection()
		{
			return this.GetAzimuthFromCrossSection(this.StationInLandXMLUnits);
		}

		public double GetAzimuthFromCrossSection(double stationInLandXMLUnits)
		{
			//Bridge axis
			BXyz pierBridgeAxisPoint = this.Bridge.RoadWrapper.GetAlignmentPointAtStation(stationInLandXMLUnits);
			BXyz pierBridgeAxisPoint2 = this.GetSecondPointForAzimuth(stationInLandXMLUnits);
			return this.Bridge.RoadWrapper.GetAzimuthFromCrossSection(pierBridgeAxisPoint, pierBridgeAxisPoint2);
		}

		/// <summary>
		/// Queries the cross section at this element's Station and angle 0, whatever azimuth is
		/// passed, so a candidate azimuth is always judged at the current station.
		/// </summary>
		public double GetSkewAngleValue(double azimuth)
		{
			var crossSection = this.Bridge.RoadWrapper.GetCrossSection(this.Station, 0d);
			return azimuth - crossSection.Azimuth;
		}

		#endregion

        #region Slopes

		/// <summary>
		/// SlopeAngle is atan(Slope); for example, slope 0.5 gives about 0.4636 rad. Nothing
		/// happens unless the support is in the OneSlope category.
		/// </summary>
		protected virtual void CalculateSlopeAngle()
        {
            if (this.Categories.Contains(BElementCategory.Slope.Sub.OneSlope))
            {
                this.SlopeAngle = Math.Atan(this.Slope);
            }
        }

        /// <summary>
        /// LeftSlopeAngle is atan(LeftSlope), so the tangent stored by CalculateLeftSlope returns
        /// to the original cross-section angle. It runs only for TwoSlopes supports.
        /// </summary>
        protected virtual void CalculateLeftSlopeAngle()
        {
            if (this.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                this.LeftSlopeAngle = Math.Atan(this.LeftSlope);
            }
        }

        /// <summary>
        /// Right-side counterpart: atan(RightSlope), applied only for TwoSlopes supports.
        /// </summary>
        protected virtual void CalculateRightSlopeAngle()
        {
            if (this.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                this.RightSlopeAngle = Math.Atan(this.RightSlope);
            }
        }

		#endregion

        #region Protected Calculation & Update Methods

        /// <summary>
        /// Azimuth comes from the cross section at the current station and skew. It is written only
        /// when it differs, and that write then fires the azimuth handler.
        /// </summary>
        protected virtual void CalculateAzimuth()
        {
            double azim = this.Bridge.RoadWrapper.GetCrossSection(this.Station, this.SkewAngle).Azimuth;
            if (!BComparer.Angle.Default.Equals(azim, this.Azimuth))
            {
                this.Azimuth = azim;
            }
        }

        /// <summary>
        /// Each side width is the cross-section distance on that side plus its alignment offset.
        /// For example, left 6 + 0.5 = 6.5 and right 5 + 0 = 5 give Width 11.5. LeftWidth and
        /// RightWidth are set before Width, which sums them.
        /// </summary>
        protected virtual void CalculateWidth()
        {
            var crossSection = this.Bridge.RoadWrapper.GetCrossSection(this.Station, this.SkewAngleForCrossSection);
			//LeftWidth
            this.LeftWidth = crossSection.DistanceLeft + LeftAlignmentOffset;
			//RightWidth
			this.RightWidth = crossSection.DistanceRight + RightAlignmentOffset;
            this.Width = this.LeftWidth + this.RightWidth;
        }

        protected virtual void CalculateGroundLevel()
		{
			// GroundLevel is set first, and its handler refreshes levels and height. The display
			// value is then set to GroundLevel minus the movement Z; the display handler finds it
			// consistent and leaves GroundLevel alone.
			this.GroundLevel = GetGroundLevel(this.StationInLandXMLUnits);
            this.DisplayGroundLevel = this.GroundLevel - GetLandXMLMovementVectorZ();
        }

        /// <summary>
        /// Z vektor, o který byly podepřeny body v XML
        /// </summary>
        protected virtual double GetLandXMLMovementVectorZ()
        {
            // Walks from the road through two ParentAlignment links and ParentRoad up to the
            // project. Returns 0 when the project has no movement information.
            LandXMLProject project = this.Bridge.RoadWrapper.Road.ParentAlignment.ParentAlignment.ParentRoad.ParentProject;
            double movementInformationZ = 0.0d;
            if (project.MovementInformation != null)
            {
                var movementInformationVector = project.MovementInformation.GetMovementVector();
                movementInformationZ = movementInformationVector.Z.Value;
            }

            return movementInformationZ;
        }
        
        /// <summary>
        /// Ground level
        /// </summary>
        private double GetGroundLevel(double station)
        {
            double terrainLevel = 0;
			// Uses the terrain Z at this element's StationInLandXMLUnits when the topology is
			// valid and a point exists. Otherwise it falls back to the alignment Z minus
			// DefaultTopologyPointOffset.
			BXyz terrainPoint = this.Bridge.RoadWrapper.GetTopologyPointAtStation(this.StationInLandXMLUnits);
			if (this.Bridge.RoadWrapper.IsTopologyValid && terrainPoint != (SpaceXYZ)null)
			{
				terrainLevel = terrainPoint.Z;
			}
			else
			{
				//Ground level nemá na mostě vliv, protože je jenom informativní
				terrainLevel = this.Bridge.RoadWrapper.GetAlignmentPointAtStation(this.StationInLandXMLUnits).Z - BDefaultValue.Bridge.BSupport.DefaultTopologyPointOffset;
			}
            return terrainLevel;
        }

        /// <summary>
        /// BottomLevel is GroundLevel - GroundLevelOffset, for example 100 - 2 = 98, and TopLevel
        /// is the location's Z. No event is raised, so callers that need a new height run
        /// CalculateHeight afterwards.
        /// </summary>
        protected virtual void CalculateLevels()
        {
			double parTopLevel = this.Location.Z;
			double parGroundLevel = this.GroundLevel;
			double parGroundLevelOffset = this.GroundLevelOffset;

			m_topLevel = parTopLevel;
			m_bottomLevel = parGroundLevel - parGroundLevelOffset;
		}

		protected double GetHeightForGroundLevel(double groundLevel, double groundLevelOffset)
		{
			// Measures from the cached TopLevel down to the given ground, plus the offset. Top
			// 110, ground 100 and offset 2 give 12, which matches TopLevel - BottomLevel for the
			// same inputs. Call it after CalculateLevels so TopLevel is current.
			return (this.TopLevel - groundLevel) + groundLevelOffset;
		}

		#endregion

        /// <summary>
        /// The slope is stored as the tangent of the cross-section angle and is set only for
        /// two-slope supports; the derived hook still runs for every category.
        /// </summary>
        protected void CalculateLeftSlope()
        {
            //Calculate slope from location in bridge axis + slope
			var crossSection = this.Bridge.RoadWrapper.GetCrossSection(this.Station, this.CrossSectionAngleRad);

            if (this.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                // For example, AngleLeft 0.1 rad gives LeftSlope of about 0.1003. Setting it fires
                // the handler that refreshes LeftSlopeAngle.
                this.LeftSlope = Math.Tan(crossSection.AngleLeft);
            }

            OnCalculateLeftSlope();
        }

        /// <summary>
        /// Right-side counterpart: RightSlope becomes tan(AngleRight) for TwoSlopes supports, and
        /// OnCalculateRightSlope runs for every category.
        /// </summary>
        protected void CalculateRightSlope()
        {
            //Calculate slope from location in bridge axis + slope
			var crossSection = this.Bridge.RoadWrapper.GetCrossSection(this.Station, this.CrossSectionAngleRad);

            if (this.Categories.Contains(BElementCategory.Slope.Sub.TwoSlopes))
            {
                this.RightSlope = Math.Tan(crossSection.AngleRight);
            }

            OnCalculateRightSlope();
        }

		#region Abstract Methods

		/// <summary>
		/// CalculateHeight is called after the levels are refreshed. The slope hooks are called
		/// after each slope recalculation, even when the category skipped the assignment.
		/// </summary>
		protected abstract void CalculateHeight();
        protected abstract void OnCalculateLeftSlope();
        protected abstract void OnCalculateRightSlope();

        #endregion

        #region Rex Category Properties

        public double CrossSectionAngleRad { get { return GetCrossSectionAngleRad(this.SkewAngle); } }

        /// <summary>
        /// Slopes are stored only for TwoSlopes supports, so any category change recomputes both
        /// sides and calls the derived hooks.
        /// </summary>
        protected override void BElementCategoryChangedInternal(ListChangedEventArgs args)
		{
			base.BElementCategoryChangedInternal(args);

			this.CalculateLeftSlope();
			this.CalculateRightSlope();
		}

        #endregion

		#region Validation
		protected override void NotifyPropertyChanged(string propertyName)
		{
			base.NotifyPropertyChanged(propertyName);

			// Forwards a property notification to the matching editor item name, so bound editors
			// refresh together with the value.
			switch (propertyName)
			{
				case "Station": base.NotifyPropertyChanged("StationComboBoxItem"); break;
				case "SkewAngle": base.NotifyPropertyChanged("SkewAngleEditBoxItem"); break;
				case "Azimuth": base.NotifyPropertyChanged("AzimuthEditBoxItem"); break;
				case "DisplayGroundLevel": base.NotifyPropertyChanged("DisplayGroundLevelEditBoxItem"); break;
				case "Height": base.NotifyPropertyChanged("Height"); break;
			}
		}

		BElementValidator2 _validator;

		#region IBElementWithValidation2 Members

		public BElementValidator2 Validator
		{
			get
			{
				// Built on first access, which is the only place the support-level validation
				// function is registered.
				if (_validator == null)
				{
					_validator = new BElementValidator2(this);
					_validator.AddValidationFunction(ValidationFunction_BSupport);
				}
				return _validator;
			}
		}

		protected int ValidationFunction_BSupport(BElement element, BElementMessages errorMessages)
		{
			// Adds up the results of every check: ground-level offset, minimum height, both side
			// widths compared as greater than 0, and the derived hook. All checks run; none stops
			// the others.
			return
                ValidateGroundLevelOffset(errorMessages, this) +
                ValidateMinHeight(errorMessages, this) +
                BElementValidator2.Compare(this, this.LeftWidthParameter, 0.0d, BParameterComparisonType.GreaterThan, null, "", null, StringResources.Validation.Validation_AllDimensionsMustBePositiveDetail, errorMessages) +
                BElementValidator2.Compare(this, this.RightWidthParameter, 0.0d, BParameterComparisonType.GreaterThan, null, "", null, StringResources.Validation.Validation_AllDimensionsMustBePositiveDetail, errorMessages) +
                this.OnValidatingBSupport(errorMessages);
		}

		/// <summary>
		/// Derived classes add their own checks here and return a value that joins the sum; the
		/// base contributes 0.
		/// </summary>
		protected virtual int OnValidatingBSupport(BElementMessages errorMessages)
		{
			return 0;
		}

		private int ValidateGroundLevelOffset(BElementMessages validationMessages, BElement element)
		{
			double topLevel = this.TopLevel;
			// Checked only when GroundLevelOffset is negative. The limit is GroundLevel - TopLevel
			// (top 110 and ground 100 give -10), and the offset is compared against it with
			// GreaterThan. In the message, ground and top levels have the movement Z subtracted so
			// they match the displayed values.
			double maxGroundLevelOffset = -(topLevel - this.GroundLevel);
			bool negativeOffsetIsNotAllowed = this.GroundLevelOffset < 0.0d;

			if (negativeOffsetIsNotAllowed)
			{
				string details = string.Format(StringResources.Validation.GroundLevelOffset_ValidationErrorDetails, new object[]
				{
					BElementValidator2.GetDisplayFormattedNameStringFor(this.GroundLevelOffsetParameter),
					BElementValidator2.GetDisplayFormattedStringFor(this.GroundLevelOffset, BUnitType.Length, this.Extension),
                    BElementValidator2.GetDisplayFormattedStringFor(this.GroundLevel - GetLandXMLMovementVectorZ(), BUnitType.Length, this.Extension),
                    BElementValidator2.GetDisplayFormattedStringFor(topLevel - GetLandXMLMovementVectorZ(), BUnitType.Length, this.Extension),
					BElementValidator2.GetDisplayFormattedStringFor(maxGroundLevelOffset, BUnitType.Length, this.Extension)
				});
				return BElementValidator2.Compare(this, this.GroundLevelOffsetParameter, maxGroundLevelOffset, BParameterComparisonType.GreaterThan, BElementValidator2.GetDisplayFormattedNameStringFor(this.GroundLevelOffsetParameter), null, null, details, validationMessages);
			}
			return 0;
		}

        protected virtual int ValidateMinHeight(BElementMessages validationMessages, BElement element)
        {
            // GetSupportHeightParameter returns null in this class and its Value is read directly
            // here. A derived class must therefore override it whenever this check runs.
            IBParameter supportHeightParameter = this.GetSupportHeightParameter();
            double supportHeightValue = supportHeightParameter.Value;
            double minimumSupportHeightValue = this.GetMinHeight();
            string details = string.Format(StringResources.Validation.MinHeight_ValidationErrorDetails, new object[]
				{
					BElementValidator2.GetDisplayFormattedNameStringFor(supportHeightParameter)
				});
            return BElementValidator2.Compare(this, supportHeightParameter, minimumSupportHeightValue, BParameterComparisonType.GreaterThan, BElementValidator2.GetDisplayFormattedNameStringFor(supportHeightParameter), null, null, details, validationMessages);
        }

        protected virtual double GetMinHeight()
        {
            // Defaults to the pier minimum from BDefaultValue; derived classes override it for
            // other limits.
            return BDefaultValue.Bridge.BSupport.MIN_HEIGHT_PIER;
        }

        protected virtual IBParameter GetSupportHeightParameter()
        {
            return null;
        }

		#endregion

		#endregion

        #region Road profile
        public virtual double GetRoadLeftWidth(BElement el)
        {
            // Takes the given element's cross-section distance without this support's alignment
            // offsets.
            return el.CrossSection.DistanceLeft;
        }

        public virtual double GetRoadRightWidth(BElement el)
        {
            return el.CrossSection.DistanceRight;
        }
        #endregion Road profile

		public override IEnumerable<BPlane> GetPlanes()
		{
			// After the base planes, adds two vertical side planes moved from the element's
			// vertical plane. The left one moves by DistanceLeft + LeftAlignmentOffset and the
			// right one by the negated right distance plus offset, for example 6.5 and -5. Both
			// use the element's CrossSection rather than a fresh road query.
			foreach (BPlane plane in base.GetPlanes())
			{
				yield return plane;
			}

			//additional planes
			BPlane leftVerticalPlane = this.PlaneVerticalPlane.Move(
				this.CrossSection.DistanceLeft + this.LeftAlignmentOffset,
				BElementSide.LeftVertical);

			yield return leftVerticalPlane;
			
			BPlane rightVerticalPlane = this.PlaneVerticalPlane.Move(
				-this.CrossSection.DistanceRight - this.RightAlignmentOffset,
				BElementSide.RightVertical);

			yield return rightVerticalPlane;
		}
	}
}
