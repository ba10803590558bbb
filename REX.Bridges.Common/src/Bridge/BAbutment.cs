/*
 * Models a bridge abutment as a parametric element with a bearing wall under the deck, a back wall
 * behind it and, when the WithWings category is set, two wing walls. Each dimension is held in a
 * lazily built BParameter. Change handlers on those parameters recompute dependent values: setting
 * BentDistance, BackWallThickness or Depth refreshes Depth, and setting a back wall slope
 * refreshes its angle. Heights and back wall slopes are derived from the road cross section, the
 * alignment, and the deck and roadway found at the station. Plan outlines, drawing, bounding
 * planes and the nested Revit and Civil 3D exporters all read the same values, swapping left and
 * right when the abutment sits on the Back side.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using _AcDb = Autodesk.AutoCAD.DatabaseServices;
using DrawingBrush = System.Drawing.Brush;
using DrawingPen = System.Drawing.Pen;
using BElementCategory = REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Bridge.Validation;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Bridge.Civil;
using REX.Mathematics;
using System.Collections.Generic;

namespace REX.Bridges.Common.Bridge
{
  //! Class BAbutment
  [Serializable]
  public class BAbutment : BSupportWithBearings, Interfaces.IBCreatableElement
  {
    /// <summary>
    /// Starting wing wall length, passed only to the wing wall length parameter's constructor when
    /// that parameter is first built.
    /// </summary>
    private const double DefaultWingWallLength = 3;
    /// <summary>
    /// Starting wing wall thickness, passed only to the wing wall thickness parameter's constructor
    /// when that parameter is first built.
    /// </summary>
    private const double DefaultWingWallThickness = 0.4;

    /// <summary>
    /// Builds an abutment at a station on the alignment. abtType must be Front or Back, because
    /// SetSideCore throws for any other side. The side is set first because defaults and geometry
    /// mirror on it. The bent dimensions are assigned before SetDefaultParameterValues, which reads
    /// BentDistance and BentDepth1 to form Depth.
    /// </summary>
    public BAbutment(BBridge bridge, double station, BElementSide abtType, bool createBearings)
      : base(bridge,createBearings)
    {
      // Initializing stays true while the defaults are assigned. It is cleared only after the
      // bearings are fetched at the end.
      this.Initializing = true;

      this.SetSideCore(abtType);

      this.BentDistance = BDefaultValue.Bridge.BAbutment.DefaultBentDistance;
      this.BentDepth1 = BDefaultValue.Bridge.BAbutment.DefaultBentDepth1;
      this.DeckOffset = BDefaultValue.Bridge.BAbutment.DefaultDeckOffset;

      this.Station = station;
      // Location is the 3D alignment point at the given station. It is later converted into the
      // origin of the Civil 3D solid.
      this.Location = this.Bridge.RoadWrapper.GetAlignmentPointAtStation(station);

      this.SetDefaultParameterValues();

      this.GetBearings();

      this.Initializing = false;
    }

    /// <summary>
    /// Sets the alignment offsets, ground offset and back wall thickness, then raises
    /// GroundLevelOffset if the support top would fall below the minimum height for its wing type.
    /// Example: min height 3, PGLToGroundDistance 2, default top offset 0.5 and GroundLevelOffset
    /// 0.2 give a top level of 1.7. The new offset is (3 − 2 + 0.5) × 1.05 = 1.575, which lifts the
    /// top level to 3.075.
    /// </summary>
    private void SetDefaultParameterValues()
    {
      this.RightAlignmentOffset = BDefaultValue.Bridge.BSupport.DefaultAlignmentOffset;
      this.LeftAlignmentOffset = BDefaultValue.Bridge.BSupport.DefaultAlignmentOffset;

      this.GroundLevelOffset = BDefaultValue.Bridge.BAbutment.DefaultGroundLevelOffset;
      // The support top level combines the pavement-to-ground distance, the current ground offset
      // and the bridge's default top offset for this abutment at its station.
      var supportTopLevel = this.PGLToGroundDistance + this.GroundLevelOffset - this.Bridge.GetDefaultTopOffset(this, this.Station);

      var minHeight = BDefaultValue.Bridge.BSupport.MIN_HEIGHT_ABUTMENT_NO_WINGS;
      if (this.Categories.Contains(BElementCategory.BElementCategory.Abutment.Type.WithWings))
        minHeight = BDefaultValue.Bridge.BSupport.MIN_HEIGHT_ABUTMENT_WITH_WINGS;

      // The negated >= also sends a NaN level into the correction branch.
      if (!(supportTopLevel >= minHeight))
      {
        var groundLevelOffset = minHeight - this.PGLToGroundDistance + this.Bridge.GetDefaultTopOffset(this, this.Station);
        // The 5 % margin places the corrected level slightly above the minimum instead of exactly
        // on it.
        groundLevelOffset = groundLevelOffset * 1.05;
        // The ground offset is only raised here, never lowered below its default.
        if (groundLevelOffset > this.GroundLevelOffset)
          this.GroundLevelOffset = groundLevelOffset;
      }

      this.BackWallThickness = BDefaultValue.Bridge.BAbutment.DefaultBackWallDepth;
      // Depth is the full plan thickness: the bearing seat ahead of the station, the distance back
      // to the back wall, and the back wall itself. CalculateDepths keeps the same sum afterwards.
      this.Depth = this.BentDistance + this.BentDepth1 + this.BackWallThickness;
    }

    /// <summary>
    /// Gives a new abutment its starting categories: no slope, no wings, non-extended bearing
    /// pedestals and a flat bearing wall cross section. The slope and wing type groups are then
    /// marked visible.
    /// </summary>
    protected override void OnCreating()
    {
      base.OnCreating();
      this.Preset(BElementCategory.BElementCategory.BElement.Type.Abutment,
        BElementCategory.BElementCategory.BearingPedestal.Width.NotExtended,
        BElementCategory.BElementCategory.Slope.Sub.NoSlope,
        BElementCategory.BElementCategory.Abutment.Type.NoWings,
        BElementCategory.BElementCategory.Abutment.BearingWallCrossSectionSlope.Flat);
      this.PresetVisibleTypes(BElementCategory.BElementCategory.Slope.Sub.NoSlope.ElementCategoryType);
      this.PresetVisibleTypes(BElementCategory.BElementCategory.Abutment.Type.NoWings.ElementCategoryType);
    }

    /// <summary>
    /// Deserialization constructor; all state is restored by the base class.
    /// </summary>
    public BAbutment(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    /// <summary>
    /// The no-wings minimum applies only while NoWings is set. Any other category state uses the
    /// with-wings minimum.
    /// </summary>
    protected override double GetMinHeight()
    {
      if (this.Categories.Contains(BElementCategory.BElementCategory.Abutment.Type.NoWings))
        return BDefaultValue.Bridge.BSupport.MIN_HEIGHT_ABUTMENT_NO_WINGS;
      else
        return BDefaultValue.Bridge.BSupport.MIN_HEIGHT_ABUTMENT_WITH_WINGS;
    }

    /// <summary>
    /// The base class treats the bearing wall height, not the total Height, as the support height.
    /// </summary>
    protected override IBParameter GetSupportHeightParameter()
    {
      return this.BearingWallHeightParameter;
    }

    /// <summary>
    /// Keeps both wing wall angles equal to the new skew angle. The null checks test the backing
    /// fields, so a skew change does not build wing wall parameters that were never requested.
    /// </summary>
    protected override void OnSkewAngleChanged()
    {
      base.OnSkewAngleChanged();

      if (this.m_leftWingWallAngleParameterCore != null)
        this.LeftWingWallAngleParameterCore.Value = this.SkewAngle;

      if (this.m_rightWingWallAngleParameterCore != null)
        this.RightWingWallAngleParameter.Value = this.SkewAngle;
    }

    /// <summary>
    /// A Back abutment is turned through π, so in the exported model its left and right are the
    /// element's right and left. Azimuth gets π added, and every left/right pair of offsets,
    /// widths, slopes, slope angles and back wall slopes is read crosswise. Other parameters, and
    /// every parameter on a Front abutment, fall through to the base value.
    /// </summary>
    public override double GetCreateValue(IBParameter parameter)
    {
      if (this.Side == BElementSide.Back)
      {
        // Example: an azimuth of 0.3 rad is reported as 0.3 + π ≈ 3.4416 rad.
        if (parameter.BridgeName == "Azimuth")
          return parameter.Value + Math.PI;
        if (parameter.BridgeName == "LeftAlignmentOffset")
          return this.RightAlignmentOffset;
        if (parameter.BridgeName == "RightAlignmentOffset")
          return this.LeftAlignmentOffset;
        if (parameter.BridgeName == "LeftWidth")
          return this.RightWidth;
        if (parameter.BridgeName == "RightWidth")
          return this.LeftWidth;
        if (parameter.BridgeName == "LeftSlope")
          return this.RightSlope;
        if (parameter.BridgeName == "RightSlope")
          return this.LeftSlope;
        if (parameter.BridgeName == "LeftSlopeAngle")
          return this.RightSlopeAngle;
        if (parameter.BridgeName == "RightSlopeAngle")
          return this.LeftSlopeAngle;
        if (parameter.BridgeName == "Abutment_BackWallLeftSlope")
          return this.BackWallRightSlope;
        if (parameter.BridgeName == "Abutment_BackWallRightSlope")
          return this.BackWallLeftSlope;
        if (parameter.BridgeName == "Abutment_BackWallLeftSlopeAngle")
          return this.BackWallRightSlopeAngle;
        if (parameter.BridgeName == "Abutment_BackWallRightSlopeAngle")
          return this.BackWallLeftSlopeAngle;
      }

      return base.GetCreateValue(parameter);
    }

    /// <summary>
    /// Counterpart of GetCreateValue. On a Back abutment an incoming left value is stored on the
    /// right property and vice versa, and the method returns at once. Azimuth has no crosswise case
    /// here and goes to the base setter unchanged.
    /// </summary>
    public override void SetCreateValue(IBParameter parameter, double value)
    {
      if (this.Side == BElementSide.Back)
      {
        if (parameter.BridgeName == "LeftAlignmentOffset")
        {
          this.RightAlignmentOffset = value;
          return;
        }
        if (parameter.BridgeName == "RightAlignmentOffset")
        {
          this.LeftAlignmentOffset = value;
          return;
        }
        if (parameter.BridgeName == "LeftWidth")
        {
          this.RightWidth = value;
          return;
        }
        if (parameter.BridgeName == "RightWidth")
        {
          this.LeftWidth = value;
          return;
        }
        if (parameter.BridgeName == "LeftSlope")
        {
          this.RightSlope = value;
          return;
        }
        if (parameter.BridgeName == "RightSlope")
        {
          this.LeftSlope = value;
          return;
        }
        if (parameter.BridgeName == "LeftSlopeAngle")
        {
          this.RightSlopeAngle = value;
          return;
        }
        if (parameter.BridgeName == "RightSlopeAngle")
        {
          this.LeftSlopeAngle = value;
          return;
        }
        if (parameter.BridgeName == "Abutment_BackWallLeftSlope")
        {
          this.BackWallRightSlope = value;
          return;
        }
        if (parameter.BridgeName == "Abutment_BackWallRightSlope")
        {
          this.BackWallLeftSlope = value;
          return;
        }
        if (parameter.BridgeName == "Abutment_BackWallLeftSlopeAngle")
        {
          this.BackWallRightSlopeAngle = value;
          return;
        }
        if (parameter.BridgeName == "Abutment_BackWallRightSlopeAngle")
        {
          this.BackWallLeftSlopeAngle = value;
          return;
        }
      }

      base.SetCreateValue(parameter, value);
    }

    /// <summary>
    /// Yields the base parameters first, then the abutment's own in a fixed order. The six wing
    /// wall parameters are added only while the WithWings category is present.
    /// </summary>
    public override IEnumerable<IBParameter> GetParameters()
    {
      foreach (var parameter in base.GetParameters())
      {
        yield return parameter;
      }

      yield return this.BackWallThicknessParameterCore;
      yield return this.BackWallHeightParameterCore;
      yield return this.BearingWallHeightParameterCore;
      yield return this.BentDistanceParameterCore;
      yield return this.BentDepth1ParameterCore;
      yield return this.DeckOffsetParameterCore;
      yield return this.DeckStationInLandXMLUnitsParameterCore;
      yield return this.DepthParameterCore;
      yield return this.BackWallLeftSlopeParameterCore;
      yield return this.BackWallLeftSlopeAngleParameterCore;
      yield return this.BackWallRightSlopeParameterCore;
      yield return this.BackWallRightSlopeAngleParameterCore;

      if (this.Categories.Contains(BElementCategory.BElementCategory.Abutment.Type.WithWings))
      {
        yield return this.LeftWingWallAngleParameterCore;
        yield return this.RightWingWallAngleParameterCore;
        yield return this.WingWallLengthParameterCore;
        yield return this.WingWallHeightBackParameterCore;
        yield return this.WingWallThicknessParameterCore;
        yield return this.WingWallOffsetBottomParameterCore;
      }
    }

    /// <summary>
    /// Accepts only Front and Back. Any other side is rejected by the BException helper before the
    /// base class stores it.
    /// </summary>
    protected override void SetSideCore(BElementSide value)
    {
      switch (value)
      {
        case BElementSide.Front:
        case BElementSide.Back:
          break;
        default:
          BException.ThrowArgumentExceptionValueNotSupported(value, typeof(BElementSide));
          break;
      }

      base.SetSideCore(value);
    }

    /// <summary>
    /// Public entry point that recomputes both back wall slopes from the current cross section and
    /// deck.
    /// </summary>
    public void AdjustBackWallSlopes()
    {
      this.CalculateBackWallLeftSlope();
      this.CalculateBackWallRightSlope();
    }

    /// <summary>
    /// Public entry point that recomputes the back wall, bearing wall and total heights.
    /// </summary>
    public void AdjustHeights()
    {
      this.CalculateHeight();
    }

    /// <summary>
    /// The back wall reaches from TopLevel up to the alignment level at the deck end, less the
    /// roadway thickness. The bearing wall height comes from the ground level and ground offset,
    /// and Height is the sum of the two.
    /// </summary>
    protected override void CalculateHeight()
    {
      // With no roadway at this station the roadway height stays 0, so the back wall is not
      // shortened.
      var roadway = this.Bridge.GetElementOrDefault<BMassRoadway>(this.Station, null);
      double roadwayHeight = 0;
      if (roadway != null)
        roadwayHeight = roadway.GetHeightMax(this.Station);

      var crossSection = this.Bridge.RoadWrapper.GetCrossSection(this.Station, this.CrossSectionAngleRad);
      var alignmentLevel = this.Bridge.RoadWrapper.GetAlignmentPointAtStation(this.Station).Z;

      double deckStation;
      // The deck end lies BentDistance − DeckOffset from the station, toward the span: backwards
      // for Front, forwards for Back. Example: station 100, BentDistance 1.2 and DeckOffset 0.2
      // give 99 for Front and 101 for Back.
      if (this.Side == BElementSide.Front)
        deckStation = this.Station - (this.BentDistance - this.DeckOffset);
      else
        deckStation = this.Station + (this.BentDistance - this.DeckOffset);

      // Grade correction: the change in alignment level between the abutment station and the deck
      // end.
      var deckLevelDifference = this.Bridge.RoadWrapper.GetAlignmentPointAtStation(deckStation).Z - alignmentLevel;

      // Example: alignment point at 10.0, TopLevel 8.5, roadway height 0.3 and a level difference
      // of −0.05 give a back wall height of 1.15.
      this.BackWallHeight = crossSection.AlignmentPoint.Z - this.TopLevel - roadwayHeight + deckLevelDifference;
      // Setting BearingWallHeight fires its change handler, which copies the value into the wing
      // wall height. For WithWings abutments that copy is replaced just below.
      this.BearingWallHeight = this.GetHeightForGroundLevel(this.GroundLevel, this.GroundLevelOffset);
      this.Height = this.BearingWallHeight + this.BackWallHeight;

      if (this.Categories.Contains(BElementCategory.BElementCategory.Abutment.Type.WithWings))
        this.WingWallHeightBack = (this.Height - this.WingWallOffsetBottom) / 2;
    }

    /// <summary>
    /// The base class's slope recalculation hooks are redirected to the back wall slopes.
    /// </summary>
    protected override void OnCalculateLeftSlope()
    {
      this.CalculateBackWallLeftSlope();
    }

    protected override void OnCalculateRightSlope()
    {
      this.CalculateBackWallRightSlope();
    }

    /// <summary>
    /// Computes the left back wall slope as a gradient. It uses the tangent of the cross section's
    /// left angle when the deck at this station has the constant or variable height category, and
    /// the tangent of its bottom angle otherwise. Writing the slope fires its change handler, which
    /// refreshes BackWallLeftSlopeAngle.
    /// </summary>
    protected void CalculateBackWallLeftSlope()
    {
      var crossSection = this.Bridge.RoadWrapper.GetCrossSection(this.Station, this.CrossSectionAngleRad);
      var deck = this.Bridge.GetElementOrDefault<BMassDeck>(this.Station, null);
      if (deck != null)
      {
        if (deck.Categories.Contains(BElementCategory.BElementCategory.Deck.Type.ConstantHeight) || deck.Categories.Contains(BElementCategory.BElementCategory.Deck.Type.VariableHeight))
        {
          this.BackWallLeftSlope = Math.Tan(crossSection.AngleLeft);
          return;
        }
      }

      this.BackWallLeftSlope = Math.Tan(crossSection.AngleBottom);
    }

    /// <summary>
    /// Mirror of the left calculation. In the fallback the bottom angle is negated: a bottom angle
    /// of 0.02 rad gives a left slope of about 0.0200 and a right slope of about −0.0200.
    /// </summary>
    protected void CalculateBackWallRightSlope()
    {
      var crossSection = this.Bridge.RoadWrapper.GetCrossSection(this.Station, this.CrossSectionAngleRad);
      var deck = this.Bridge.GetElementOrDefault<BMassDeck>(this.Station, null);
      if (deck != null)
      {
        if (deck.Categories.Contains(BElementCategory.BElementCategory.Deck.Type.ConstantHeight) || deck.Categories.Contains(BElementCategory.BElementCategory.Deck.Type.VariableHeight))
        {
          this.BackWallRightSlope = Math.Tan(crossSection.AngleRight);
          return;
        }
      }

      this.BackWallRightSlope = -Math.Tan(crossSection.AngleBottom);
    }

    /// <summary>
    /// Converts the gradient to an angle; a slope of 0.05 gives about 0.04996 rad. Called from the
    /// right slope's change handler.
    /// </summary>
    protected virtual void CalculateRightBackWallSlopeAngle()
    {
      this.BackWallRightSlopeAngle = Math.Atan(this.BackWallRightSlope);
    }

    /// <summary>
    /// Converts the left gradient to an angle the same way. Called from the left slope's change
    /// handler.
    /// </summary>
    protected virtual void CalculateLeftBackWallSlopeAngle()
    {
      this.BackWallLeftSlopeAngle = Math.Atan(this.BackWallLeftSlope);
    }

    /// <summary>
    /// Called whenever BentDistance, BackWallThickness or Depth changes, so Depth returns to the
    /// sum of its three parts, e.g. 0.8 + 1.2 + 0.4 = 2.4.
    /// </summary>
    protected virtual void CalculateDepths()
    {
      this.Depth = this.BentDepth1 + this.BentDistance + this.BackWallThickness;
    }

    /// <summary>
    /// Keeps the deck station in LandXML units in step with DeckOffset.
    /// </summary>
    protected virtual void CalculateDeckStationInLandXMLUnits()
    {
      this.DeckStationInLandXMLUnits = this.GetDeckStationInLandXMLUnits(this.StationInLandXMLUnits);
    }

    /// <summary>
    /// When bearings are created, adds two checks to the base support validation. BentDepth1 must
    /// be at least the pedestal's first depth and BentDistance at least its second, so the pedestal
    /// fits on the bearing seat. The pedestal parameter labels go into the messages, and each
    /// Compare count is added to the total.
    /// </summary>
    protected override int OnValidatingBSupport(BElementMessages errorMessages)
    {
      var errorCount = base.OnValidatingBSupport(errorMessages);

      if (this.CreateBearings)
      {
        var pedestalText = this.GetBearings().GetParameterByBridgeName("Bearings_BearingPedestalDepth1").Text;
        errorCount += BElementValidator2.Compare(this, this.BentDepth1Parameter, this.GetBearings().BearingPedestalDepth1, BParameterComparisonType.GreaterThanOrEqual, null, pedestalText, null, "", errorMessages);

        pedestalText = this.GetBearings().GetParameterByBridgeName("Bearings_BearingPedestalDepth2").Text;
        errorCount += BElementValidator2.Compare(this, this.BentDistanceParameter, this.GetBearings().BearingPedestalDepth2, BParameterComparisonType.GreaterThanOrEqual, null, pedestalText, null, "", errorMessages);
      }

      return errorCount;
    }
    
    #region Parameters
    /// <summary>
    /// Every dimension uses the same pair of properties. A ...Core property creates and configures
    /// its BParameter on first access. A plain property returns that parameter only while it is
    /// listed in Parameters, and the shared Empty placeholder otherwise. Public value properties go
    /// through the plain property, so for parameters the current category does not expose they read
    /// and write Empty.
    /// </summary>
    private BParameter<IBLength> m_backWallThicknessParameterCore = null;
    private BParameter<IBLength> BackWallThicknessParameterCore
    {
      get
      {
        if (this.m_backWallThicknessParameterCore == null)
        {
          this.m_backWallThicknessParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_BackWallDepth, BParameterSymbol.BackWallThickness, "Dimensions");
          this.m_backWallThicknessParameterCore.RevitXml = true;
          // Back wall thickness must be positive and within the maximum length. Its change handler
          // recomputes Depth.
          this.m_backWallThicknessParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(this.m_backWallThicknessParameterCore));
          this.m_backWallThicknessParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_backWallThicknessParameterCore));
          this.m_backWallThicknessParameterCore.ValueChanged += this.m_backWallThicknessParameterCore_ValueChanged;
        }

        return this.m_backWallThicknessParameterCore;
      }
    }

    private void m_backWallThicknessParameterCore_ValueChanged(object sender, EventArgs e)
    {
      this.CalculateDepths();
    }

    private BParameter<IBLength> BackWallThicknessParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.BackWallThicknessParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.BackWallThicknessParameterCore;
      }
    }

    private BParameter<IBLength> m_backWallHeightParameterCore = null;

    private BParameter<IBLength> BackWallHeightParameterCore
    {
      get
      {
        if (this.m_backWallHeightParameterCore == null)
        {
          // Back wall height is hidden and not refreshed from context, because CalculateHeight
          // derives it.
          this.m_backWallHeightParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_BackWallHeight, BParameterSymbol.BackWallHeight, "Dimensions");
          this.m_backWallHeightParameterCore.RevitXml = true;
          this.m_backWallHeightParameterCore.Visible = false;
          this.m_backWallHeightParameterCore.RefreshFromContext = false;
          this.m_backWallHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_backWallHeightParameterCore));
        }

        return this.m_backWallHeightParameterCore;
      }
    }

    private BParameter<IBLength> BackWallHeightParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.BackWallHeightParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.BackWallHeightParameterCore;
      }
    }

    private BParameter<IBLength> m_bearingWallHeightParameterCore = null;

    private BParameter<IBLength> BearingWallHeightParameterCore
    {
      get
      {
        if (this.m_bearingWallHeightParameterCore == null)
        {
          // Read-only for the user; its value comes from CalculateHeight.
          this.m_bearingWallHeightParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_BearingWallHeight, BParameterSymbol.BearingWallHeight, "Dimensions");
          this.m_bearingWallHeightParameterCore.RevitXml = true;
          this.m_bearingWallHeightParameterCore.RefreshFromContext = false;
          this.m_bearingWallHeightParameterCore.ReadOnly = true;
          this.m_bearingWallHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_bearingWallHeightParameterCore));
          this.m_bearingWallHeightParameterCore.ValueChanged += this.m_bearingWallHeightParameterCore_ValueChanged;
        }

        return this.m_bearingWallHeightParameterCore;
      }
    }

    /// <summary>
    /// Copies the bearing wall height into the back wing wall height, but only while the wing wall
    /// parameter is listed in Parameters.
    /// </summary>
    private void m_bearingWallHeightParameterCore_ValueChanged(object sender, EventArgs e)
    {
      if (this.Parameters.Contains(this.m_WingWallHeightBackParameterCore))
        this.m_WingWallHeightBackParameterCore.Value = this.m_bearingWallHeightParameterCore.Value;      
    }

    private BParameter<IBLength> BearingWallHeightParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.BearingWallHeightParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.BearingWallHeightParameterCore;
      }
    }

    private BParameter<IBLength> m_bentDistanceParameterCore = null;

    private BParameter<IBLength> BentDistanceParameterCore
    {
      get
      {
        if (this.m_bentDistanceParameterCore == null)
        {
          // BentDistance must be positive and within the maximum length. Its change handler
          // recomputes Depth.
          this.m_bentDistanceParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_BentDistance, BParameterSymbol.BentDistance, "Dimensions");
          this.m_bentDistanceParameterCore.RevitXml = true;
          this.m_bentDistanceParameterCore.ValueChanged += m_bentDistanceParameterCore_ValueChanged;
          this.m_bentDistanceParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_bentDistanceParameterCore));
          this.m_bentDistanceParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(this.m_bentDistanceParameterCore));
          this.m_bentDistanceParameterCore.RefreshFromContext = false;
        }

        return this.m_bentDistanceParameterCore;
      }
    }

    private void m_bentDistanceParameterCore_ValueChanged(object sender, EventArgs e)
    {
      this.CalculateDepths();
    }

    private BParameter<IBLength> BentDistanceParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.BentDistanceParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.BentDistanceParameterCore;
      }
    }

    private BParameter<IBLength> m_bentDepth1ParameterCore = null;

    private BParameter<IBLength> BentDepth1ParameterCore
    {
      get
      {
        if (this.m_bentDepth1ParameterCore == null)
        {
          // BentDepth1 has no change handler. Depth picks up a new value only on the next
          // CalculateDepths call, triggered by another dimension or by SetDefaultParameterValues.
          this.m_bentDepth1ParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_BentDepth1, BParameterSymbol.BentDepth1, "Dimensions");
          this.m_bentDepth1ParameterCore.RevitXml = true;
          this.m_bentDepth1ParameterCore.RefreshFromContext = false;
          this.m_bentDepth1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_bentDepth1ParameterCore));
          this.m_bentDepth1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(this.m_bentDepth1ParameterCore));
        }

        return this.m_bentDepth1ParameterCore;
      }
    }

    private BParameter<IBLength> BentDepth1Parameter
    {
      get
      {
        if (!this.Parameters.Contains(this.BentDepth1ParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.BentDepth1ParameterCore;
      }
    }

    private BParameter<IBLength> m_deckOffsetParameterCore = null;

    private BParameter<IBLength> DeckOffsetParameterCore
    {
      get
      {
        if (this.m_deckOffsetParameterCore == null)
        {
          // DeckOffset may be zero but not negative. Its change handler recomputes
          // DeckStationInLandXMLUnits.
          this.m_deckOffsetParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_DeckOffset, BParameterSymbol.DeckOffset, "Dimensions");
          this.m_deckOffsetParameterCore.ValueChanged += this.m_deckOffsetParameterCore_ValueChanged;
          this.m_deckOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_deckOffsetParameterCore));
          this.m_deckOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.NonNegative(this.m_deckOffsetParameterCore));
        }

        return this.m_deckOffsetParameterCore;
      }
    }

    private void m_deckOffsetParameterCore_ValueChanged(object sender, EventArgs e)
    {
      this.CalculateDeckStationInLandXMLUnits();
    }

    private BParameter<IBLength> DeckOffsetParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.DeckOffsetParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.DeckOffsetParameterCore;
      }
    }

    private BParameter<IBLength> m_deckStationInLandXMLUnitsParameterCore = null;

    private BParameter<IBLength> DeckStationInLandXMLUnitsParameterCore
    {
      get
      {
        if (this.m_deckStationInLandXMLUnitsParameterCore == null)
        {
          // Hidden helper parameter holding the deck station in LandXML units. It is built without
          // a symbol or group.
          this.m_deckStationInLandXMLUnitsParameterCore = new BParameter<IBLength>(this, "TEST");
          this.m_deckStationInLandXMLUnitsParameterCore.Visible = false;
          this.m_deckStationInLandXMLUnitsParameterCore.ValueChanged += this.m_deckStationInLandXMLUnitsParameterCore_ValueChanged;
        }

        return this.m_deckStationInLandXMLUnitsParameterCore;
      }
    }

    private void m_deckStationInLandXMLUnitsParameterCore_ValueChanged(object sender, EventArgs e)
    {

    }

    private BParameter<IBLength> DeckStationInLandXMLUnitsParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.DeckStationInLandXMLUnitsParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.DeckStationInLandXMLUnitsParameterCore;
      }
    }

    private BParameter<IBLength> m_depthParameterCore = null;

    private BParameter<IBLength> DepthParameterCore

    {
      get
      {
        if (this.m_depthParameterCore == null)
        {
          // Depth is hidden and kept out of the Revit XML. A direct edit fires its handler, which
          // recomputes Depth from its parts.
          this.m_depthParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_Depth, BParameterSymbol.Depth, "Dimensions");
          this.m_depthParameterCore.RevitXml = false;
          this.m_depthParameterCore.Visible = false;
          this.m_depthParameterCore.ValueChanged += this.m_depthParameterCore_ValueChanged;
          this.m_depthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(this.m_depthParameterCore));
        }

        return this.m_depthParameterCore;
      }
    }

    private void m_depthParameterCore_ValueChanged(object sender, EventArgs e)
    {
      this.CalculateDepths();
    }

    private BParameter<IBLength> DepthParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.DepthParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }
        
        return this.DepthParameterCore;
      }
    }

    private BParameter<IBSlope> m_backWallLeftSlopeParameterCore = null;

    private BParameter<IBSlope> BackWallLeftSlopeParameterCore
    {
      get
      {
        if (this.m_backWallLeftSlopeParameterCore == null)
        {
          // Left back wall gradient, hidden and kept out of the Revit XML. Revit receives the
          // matching angle parameter instead, which has RevitXml set.
          this.m_backWallLeftSlopeParameterCore = new BParameter<IBSlope>(this, Resources.Strings.BParameter.Abutment_BackWallLeftSlope, BParameterSymbol.BackWallLeftSlope, (string)null);
          this.m_backWallLeftSlopeParameterCore.RevitXml = false;
          this.m_backWallLeftSlopeParameterCore.Visible = false;
          this.m_backWallLeftSlopeParameterCore.RefreshFromContext = false;
          this.m_backWallLeftSlopeParameterCore.ValueChanged += m_backWallLeftSlopeParameterCore_ValueChanged;
        }

        return this.m_backWallLeftSlopeParameterCore;
      }
    }

    private void m_backWallLeftSlopeParameterCore_ValueChanged(object sender, EventArgs e)
    {
      this.CalculateLeftBackWallSlopeAngle();
    }

    private BParameter<IBSlope> BackWallLeftSlopeParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.BackWallLeftSlopeParameterCore))
        {
          return BParameter<IBSlope>.Empty;
        }

        return this.BackWallLeftSlopeParameterCore;
      }
    }

    private BParameter<IBSlope> m_backWallRightSlopeParameterCore = null;

    private BParameter<IBSlope> BackWallRightSlopeParameterCore
    {
      get
      {
        if (this.m_backWallRightSlopeParameterCore == null)
        {
          // Right back wall gradient, configured like the left one. Its change handler keeps the
          // right slope angle in step.
          this.m_backWallRightSlopeParameterCore = new BParameter<IBSlope>(this, Resources.Strings.BParameter.Abutment_BackWallRightSlope, BParameterSymbol.BackWallRightSlope, (string)null);
          this.m_backWallRightSlopeParameterCore.RevitXml = false;
          this.m_backWallRightSlopeParameterCore.Visible = false;
          this.m_backWallRightSlopeParameterCore.RefreshFromContext = false;
          this.m_backWallRightSlopeParameterCore.ValueChanged += m_backWallRightSlopeParameterCore_ValueChanged;
        }

        return this.m_backWallRightSlopeParameterCore;
      }
    }

    private void m_backWallRightSlopeParameterCore_ValueChanged(object sender, EventArgs e)
    {
      this.CalculateRightBackWallSlopeAngle();
    }

    private BParameter<IBSlope> BackWallRightSlopeParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.BackWallRightSlopeParameterCore))
        {
          return BParameter<IBSlope>.Empty;
        }

        return this.BackWallRightSlopeParameterCore;
      }
    }

    private BParameter<IBAngle> m_backWallLeftSlopeAngleParameterCore = null;

    private BParameter<IBAngle> BackWallLeftSlopeAngleParameterCore
    {
      get
      {
        if (this.m_backWallLeftSlopeAngleParameterCore == null)
        {
          // Angle form of the left back wall slope, filled by CalculateLeftBackWallSlopeAngle each
          // time the left gradient changes.
          this.m_backWallLeftSlopeAngleParameterCore = new BParameter<IBAngle>(this, Resources.Strings.BParameter.Abutment_BackWallLeftSlopeAngle, BParameterSymbol.BackWallLeftSlopeAngle, (string)null);
          this.m_backWallLeftSlopeAngleParameterCore.RevitXml = true;
          this.m_backWallLeftSlopeAngleParameterCore.Visible = false;
          this.m_backWallLeftSlopeAngleParameterCore.RefreshFromContext = false;
        }

        return this.m_backWallLeftSlopeAngleParameterCore;
      }
    }

    private BParameter<IBAngle> BackWallLeftSlopeAngleParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.BackWallLeftSlopeAngleParameterCore))
        {
          return BParameter<IBAngle>.Empty;
        }

        return this.BackWallLeftSlopeAngleParameterCore;
      }
    }

    private BParameter<IBAngle> m_backWallRightSlopeAngleParameterCore = null;

    private BParameter<IBAngle> BackWallRightSlopeAngleParameterCore
    {
      get
      {
        if (this.m_backWallRightSlopeAngleParameterCore == null)
        {
          // Angle form of the right back wall slope, filled by CalculateRightBackWallSlopeAngle
          // each time the right gradient changes.
          this.m_backWallRightSlopeAngleParameterCore = new BParameter<IBAngle>(this, Resources.Strings.BParameter.Abutment_BackWallRightSlopeAngle, BParameterSymbol.BackWallRightSlopeAngle, (string)null);
          this.m_backWallRightSlopeAngleParameterCore.RevitXml = true;
          this.m_backWallRightSlopeAngleParameterCore.Visible = false;
          this.m_backWallRightSlopeAngleParameterCore.RefreshFromContext = false;
        }

        return this.m_backWallRightSlopeAngleParameterCore;
      }
    }

    private BParameter<IBAngle> BackWallRightSlopeAngleParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.BackWallRightSlopeAngleParameterCore))
        {
          return BParameter<IBAngle>.Empty;
        }

        return this.BackWallRightSlopeAngleParameterCore;
      }
    }

    private BParameter<IBAngle> m_leftWingWallAngleParameterCore;

    private BParameter<IBAngle> LeftWingWallAngleParameterCore
    {
      get
      {
        if (this.m_leftWingWallAngleParameterCore == null)
        {
          this.m_leftWingWallAngleParameterCore = new BParameter<IBAngle>(this, Resources.Strings.BParameter.Abutment_WingWallLeft_Angle, BParameterSymbol.WingWallLeftAngle, "WingWalls");
          // Starts at the current skew angle, so a fresh wing wall has zero relative angle in the
          // plan geometry and runs straight along local X.
          this.m_leftWingWallAngleParameterCore.Value = this.SkewAngle;
          this.m_leftWingWallAngleParameterCore.RefreshFromContext = false;  
          this.m_leftWingWallAngleParameterCore.RevitXml = true;
        }

        return this.m_leftWingWallAngleParameterCore;
      }
    }

    private BParameter<IBAngle> LeftWingWallAngleParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.LeftWingWallAngleParameterCore))
        {
          return BParameter<IBAngle>.Empty;
        }

        return this.LeftWingWallAngleParameterCore;
      }
    }

    private BParameter<IBAngle> m_rightWingWallAngleParameterCore;

    private BParameter<IBAngle> RightWingWallAngleParameterCore
    {
      get
      {
        if (this.m_rightWingWallAngleParameterCore == null)
        {
          this.m_rightWingWallAngleParameterCore = new BParameter<IBAngle>(this, Resources.Strings.BParameter.Abutment_WingWallRight_Angle, BParameterSymbol.WingWallRightAngle, "WingWalls");
          // Also starts at the skew angle. OnSkewAngleChanged keeps it equal to the skew after
          // creation.
          this.m_rightWingWallAngleParameterCore.Value = this.SkewAngle;
          this.m_rightWingWallAngleParameterCore.RefreshFromContext = false;
          this.m_rightWingWallAngleParameterCore.RevitXml = true;
        }

        return this.m_rightWingWallAngleParameterCore;
      }
    }

    private BParameter<IBAngle> RightWingWallAngleParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.RightWingWallAngleParameterCore))
        {
          return BParameter<IBAngle>.Empty;
        }

        return this.RightWingWallAngleParameterCore;
      }
    }

    private BParameter<IBLength> m_WingWallOffsetBottomParameterCore;

    private BParameter<IBLength> WingWallOffsetBottomParameterCore
    {
      get
      {
        if (this.m_WingWallOffsetBottomParameterCore == null)
        {
          // Hidden wing wall bottom offset in the Civil 3D group.
          this.m_WingWallOffsetBottomParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_WingWallOffsetBottom, null, BParameterGroup.Civil3D);
          this.m_WingWallOffsetBottomParameterCore.Visible = false;
        }

        return this.m_WingWallOffsetBottomParameterCore;
      }
    }

    private BParameter<IBLength> WingWallOffsetBottomParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.m_WingWallOffsetBottomParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.m_WingWallOffsetBottomParameterCore;
      }
    }

    private BParameter<IBLength> m_WingWallLengthParameterCore;

    private BParameter<IBLength> WingWallLengthParameterCore
    {
      get
      {
        if (this.m_WingWallLengthParameterCore == null)
        {
          // Built with DefaultWingWallLength passed to the constructor, then moved into the Civil
          // 3D group.
          this.m_WingWallLengthParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_WingWallLength, null, DefaultWingWallLength);
          this.m_WingWallLengthParameterCore.Visible = false;
          this.m_WingWallLengthParameterCore.GroupName = BParameterGroup.Civil3D;
        }

        return this.m_WingWallLengthParameterCore;
      }
    }

    private BParameter<IBLength> WingWallLengthParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.m_WingWallLengthParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.m_WingWallLengthParameterCore;
      }
    }

    private BParameter<IBLength> m_WingWallThicknessParameterCore;

    private BParameter<IBLength> WingWallThicknessParameterCore
    {
      get
      {
        if (this.m_WingWallThicknessParameterCore == null)
        {
          // Built with DefaultWingWallThickness passed to the constructor, then moved into the
          // Civil 3D group.
          this.m_WingWallThicknessParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_WingWallThickness, null, DefaultWingWallThickness);
          this.m_WingWallThicknessParameterCore.Visible = false;
          this.m_WingWallThicknessParameterCore.GroupName = BParameterGroup.Civil3D;
        }

        return this.m_WingWallThicknessParameterCore;
      }
    }

    private BParameter<IBLength> WingWallThicknessParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.WingWallThicknessParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.WingWallThicknessParameterCore;
      }
    }

    private BParameter<IBLength> m_WingWallHeightBackParameterCore;

    private BParameter<IBLength> WingWallHeightBackParameterCore
    {
      get
      {
        if (this.m_WingWallHeightBackParameterCore == null)
        {
          // Back height of the wing walls, written by CalculateHeight and by the bearing wall
          // height handler.
          this.m_WingWallHeightBackParameterCore = new BParameter<IBLength>(this, Resources.Strings.BParameter.Abutment_WingWallHeight, null, BParameterGroup.Civil3D);
          this.m_WingWallHeightBackParameterCore.Visible = false;
        }

        return this.m_WingWallHeightBackParameterCore;
      }
    }

    private BParameter<IBLength> WingWallHeightBackParameter
    {
      get
      {
        if (!this.Parameters.Contains(this.WingWallHeightBackParameterCore))
        {
          return BParameter<IBLength>.Empty;
        }

        return this.WingWallHeightBackParameterCore;
      }
    }

    /// <summary>
    /// Returns the constant 0. CalculateHeight and the Civil 3D export both use this value.
    /// </summary>
    public double WingWallOffsetBottom
    {
      get { return 0; }
    }

    public double WingWallLength
    {
      get { return this.WingWallLengthParameter.Value; }
    }

    public double WingWallThickness
    {
      get { return this.WingWallThicknessParameter.Value; }
    }

    /// <summary>
    /// The private setter means only this class, through CalculateHeight, writes the value.
    /// </summary>
    public double WingWallHeightBack
    {
      get { return this.WingWallHeightBackParameter.Value; }
      private set { this.WingWallHeightBackParameter.Value = value; }
    }

    /// <summary>
    /// Writes go through the plain accessor, so they reach only Empty while the wing wall
    /// parameters are not listed in Parameters.
    /// </summary>
    public double RightWingWallAngle
    {
      get
      {
        return this.RightWingWallAngleParameter.Value;
      }

      set
      {
        this.RightWingWallAngleParameter.Value = value;
      }
    }

    public double LeftWingWallAngle
    {
      get
      {
        return this.LeftWingWallAngleParameter.Value;
      }

      set
      {
        this.LeftWingWallAngleParameter.Value = value;
      }
    }

    /// <summary>
    /// Written by CalculateBackWallLeftSlope or, on the Back side, by SetCreateValue when it stores
    /// an incoming right value here.
    /// </summary>
    public double BackWallLeftSlope
    {
      get
      {
        return this.BackWallLeftSlopeParameter.Value;
      }

      protected set
      {
        this.BackWallLeftSlopeParameter.Value = value;
      }
    }

    public double BackWallRightSlope
    {
      get
      {
        return this.BackWallRightSlopeParameter.Value;
      }

      protected set
      {
        this.BackWallRightSlopeParameter.Value = value;
      }
    }

    /// <summary>
    /// Written by CalculateLeftBackWallSlopeAngle or, on the Back side, by SetCreateValue when it
    /// stores an incoming right value here.
    /// </summary>
    public double BackWallLeftSlopeAngle
    {
      get
      {
        return this.BackWallLeftSlopeAngleParameter.Value;
      }

      protected set
      {
        this.BackWallLeftSlopeAngleParameter.Value = value;
      }
    }

    public double BackWallRightSlopeAngle
    {
      get
      {
        return this.BackWallRightSlopeAngleParameter.Value;
      }

      protected set
      {
        this.BackWallRightSlopeAngleParameter.Value = value;
      }
    }

    /// <summary>
    /// Display name: the localized abutment label followed by the station, formatted for the
    /// current extension.
    /// </summary>
    public override string Name
    {
      get
      {
        return Resources.Strings.Bridge.ElementName_Abutment + " " + BParameter<IBStation>.DisplayFormatValue(this.Extension, this.Station);
      }
    }

    /// <summary>
    /// Setting it fires the thickness handler, so Depth follows.
    /// </summary>
    public double BackWallThickness
    {
      get
      {
        return this.BackWallThicknessParameter.Value;
      }
      set
      {
        this.BackWallThicknessParameter.Value = value;
      }
    }

    /// <summary>
    /// Setting it fires the distance handler, so Depth follows. It also shifts the deck end used by
    /// CalculateHeight.
    /// </summary>
    public double BentDistance
    {
      get { return this.BentDistanceParameter.Value; }
      set { this.BentDistanceParameter.Value = value; }
    }

    public double Depth
    {
      get
      {
        return this.DepthParameter.Value;
      }
      set
      {
        this.DepthParameter.Value = value;
      }
    }

    public double DeckOffset
    {
      get { return this.DeckOffsetParameter.Value; }
      set { this.DeckOffsetParameter.Value = value; }
    }

    /// <summary>
    /// Deck end station in LandXML units; see GetDeckStationInLandXMLUnits.
    /// </summary>
    public double DeckStationInLandXMLUnits
    {
      get { return this.DeckStationInLandXMLUnitsParameter.Value; }
      set { this.DeckStationInLandXMLUnitsParameter.Value = value; }
    }

    /// <summary>
    /// Applies the deck end rule from CalculateHeight to the station in LandXML units: Front moves
    /// back by BentDistance − DeckOffset and Back moves forward. Example: 250.0 with BentDistance
    /// 1.2 and DeckOffset 0.2 gives 249.0 for Front and 251.0 for Back.
    /// </summary>
    protected virtual double GetDeckStationInLandXMLUnits(double stationInLandXMLUnits)
    {
      if (this.Side == BElementSide.Front)
        return stationInLandXMLUnits - (this.BentDistance - this.DeckOffset);
      else
        return stationInLandXMLUnits + (this.BentDistance - this.DeckOffset);
    }


    public double BentDepth1
    {
      get
      {
        return this.BentDepth1Parameter.Value;
      }
      set
      {
        this.BentDepth1Parameter.Value = value;
      }
    }

    /// <summary>
    /// Written by CalculateHeight. It is also the vertical gap between the bottom and top
    /// horizontal planes in GetPlanes.
    /// </summary>
    public double BackWallHeight
    {
      get
      {
        return this.BackWallHeightParameter.Value;
      }
      protected set
      {
        this.BackWallHeightParameter.Value = value;
      }
    }

    public double BearingWallHeight
    {
      get
      {
        return this.BearingWallHeightParameter.Value;
      }
      protected set
      {
        this.BearingWallHeightParameter.Value = value;
      }
    }

    /// <summary>
    /// Position of this abutment in the bridge's Abutments list.
    /// </summary>
    public override int Index
    {
      get
      {
        return (this.Bridge as Interfaces.IBridgeWithAbutments).Abutments.IndexOf(this);
      }
    }
    #endregion

    /// <summary>
    /// Factory for the nested Revit exporter.
    /// </summary>
    protected override IBElementRevit NewRevit()
    {
      return new BAbutmentRevit(this);
    }

    /// <summary>
    /// Local X of the front face (bearing seat edge) in the cross section frame: +BentDepth1 for
    /// Front and −BentDepth1 for Back, e.g. 0.8 or −0.8.
    /// </summary>
    private double tempFrontPoint
    {
      get
      {
        var point = this.BentDepth1;
        if (BEx.Contains(this.Side, BElementSides.Back))
          point = -point;
        return point;
      }
    }

    /// <summary>
    /// Local X of the back face of the back wall, on the opposite side of the station from the
    /// front face. For Front it is −(BentDistance + BackWallThickness), e.g. −(1.2 + 0.4) = −1.6,
    /// and for Back it is +1.6. The span from front face to back face equals Depth.
    /// </summary>
    private double tempBackPoint
    {
      get
      {
        double point;
        if (BEx.Contains(this.Side, BElementSides.Back))
          point = this.BentDistance + this.BackWallThickness;
        else
          point = -this.BentDistance - this.BackWallThickness;

        return point;
      }
    }

    /// <summary>
    /// Rotates a point about a centre by azymut radians, counter-clockwise in the local X/Y frame,
    /// and returns {x, y}. Example: point (−4.6, 5) about (−1.6, 5) by π/2 gives (−1.6, 2).
    /// </summary>
    private double[] GetRotationPointXY(double rotationPointX, double rotationPointY, double azymut, double centerPointX, double centerPointY)
    {
      rotationPointX = rotationPointX - centerPointX;
      rotationPointY = rotationPointY - centerPointY;

      double transX = rotationPointX * Math.Cos(azymut) - rotationPointY * Math.Sin(azymut);
      double transY = rotationPointX * Math.Sin(azymut) + rotationPointY * Math.Cos(azymut);

      return new double[] { centerPointX + transX, centerPointY + transY };
    }

    private enum PivotAbutment { X, Y }

    /// <summary>
    /// Returns the plan outlines of both wing walls as two closed quadrilaterals, left then right,
    /// four lines each. Each wall starts on the back face at the outer deck edge and one
    /// WingWallThickness inward, then runs WingWallLength further away from the front face.
    /// </summary>
    protected virtual IList<BCurve> GetAbutmentCurvesHorizontal()
    {
      double[] RotationPointXY;

      double wingWallLength = this.WingWallLength;

      // For Back the back face lies at positive X, so the length changes sign to keep the walls
      // running away from the bearing wall. The free end is then 1.6 − (−3) = 4.6 rather than −1.6
      // − 3 = −4.6.
      if (BEx.Contains(this.Side, BElementSides.Back))
        wingWallLength = -wingWallLength;
      // Angles are measured relative to the skew. A wing wall angle equal to SkewAngle gives 0 and
      // takes the straight branch below.
      var leftWingWallAngle = this.LeftWingWallAngleParameter.Value - this.SkewAngle;
      var rightWingWallAngle = this.RightWingWallAngleParameter.Value - this.SkewAngle;

      var point1 = this.CrossSection.Transform(new BXyz(this.tempBackPoint, this.LeftWidth, 0));
      var point2 = this.CrossSection.Transform(new BXyz(this.tempBackPoint, this.LeftWidth - this.WingWallThickness, 0));
      var point3 = this.CrossSection.Transform(new BXyz(this.tempBackPoint, -this.RightWidth, 0));
      var point4 = this.CrossSection.Transform(new BXyz(this.tempBackPoint, -this.RightWidth + this.WingWallThickness, 0));
      var point5 = (BXyz)null;
      var point6 = (BXyz)null;
      var point7 = (BXyz)null;
      var point8 = (BXyz)null;

      // Exact zero test: any non-zero difference, however small, goes through the rotation branch.
      if (leftWingWallAngle == 0)
      {
        point5 = this.CrossSection.Transform(new BXyz(this.tempBackPoint - wingWallLength, this.LeftWidth, 0));
        point6 = this.CrossSection.Transform(new BXyz(this.tempBackPoint - wingWallLength, this.LeftWidth - this.WingWallThickness, 0));
      }
      else
      {
        // The free end of each edge is rotated about its own start on the back face, so the inner
        // and outer edges stay parallel and WingWallThickness apart.
        RotationPointXY = GetRotationPointXY(this.tempBackPoint - wingWallLength, this.LeftWidth, leftWingWallAngle, this.tempBackPoint, this.LeftWidth);
        point5 = this.CrossSection.Transform(new BXyz(RotationPointXY[0], RotationPointXY[1], 0));

        RotationPointXY = GetRotationPointXY(this.tempBackPoint - wingWallLength, this.LeftWidth - this.WingWallThickness, leftWingWallAngle, this.tempBackPoint, this.LeftWidth - this.WingWallThickness);
        point6 = this.CrossSection.Transform(new BXyz(RotationPointXY[0], RotationPointXY[1], 0));
      }

      if (rightWingWallAngle == 0)
      {
        point7 = this.CrossSection.Transform(new BXyz(this.tempBackPoint - wingWallLength, -this.RightWidth, 0));
        point8 = this.CrossSection.Transform(new BXyz(this.tempBackPoint - wingWallLength, -this.RightWidth + this.WingWallThickness, 0));
      }
      else
      {
        RotationPointXY = GetRotationPointXY(this.tempBackPoint - wingWallLength, -this.RightWidth, rightWingWallAngle, this.tempBackPoint, -this.RightWidth);
        point7 = this.CrossSection.Transform(new BXyz(RotationPointXY[0], RotationPointXY[1], 0));
        RotationPointXY = GetRotationPointXY(this.tempBackPoint - wingWallLength, -this.RightWidth + this.WingWallThickness, rightWingWallAngle, this.tempBackPoint, -this.RightWidth + this.WingWallThickness);
        point8 = this.CrossSection.Transform(new BXyz(RotationPointXY[0], RotationPointXY[1], 0));

      }

      // The point orders 1-2-6-5 and 3-4-8-7 walk each wing wall around its perimeter, so each
      // group of four lines closes on itself for filling.
      return new List<BCurve>()
      {
        new BLine(point1, point2),
        new BLine(point2,point6),
        new BLine(point6,point5),
        new BLine(point5,point1),
        new BLine(point3, point4),
        new BLine(point4,point8),
        new BLine(point8,point7),
        new BLine(point7,point3)
      }.AsReadOnly();
    }

    /// <summary>
    /// Builds one closed four-line outline in plan. With false it is the bearing wall, between the
    /// front face and the split BentDistance from the station. With true it is the back wall,
    /// between that split and the back face.
    /// </summary>
    private IList<BCurve> GetWallCurvesHorizontal(bool backWallDrowing)
    {
      double[] RotationPointXY = new double[2];

      var leftWingWallAngle = this.LeftWingWallAngleParameter.Value - this.SkewAngle;
      var rightWingWallAngle = this.RightWingWallAngleParameter.Value - this.SkewAngle;

      // Outer corners of the back face. Only the back wall outline uses them.
      var point2 = this.CrossSection.Transform(new BXyz(this.tempBackPoint, this.LeftWidth, 0));
      var point3 = this.CrossSection.Transform(new BXyz(this.tempBackPoint, -this.RightWidth, 0));
      BXyz point1, point4, point5, point7;

      // Local X of the split between the bearing wall and the back wall, on the back-face side.
      var splitPoint = -this.BentDistance;
      if (BEx.Contains(this.Side, BElementSides.Back))
        splitPoint = -splitPoint;

      // With no relative wing wall angle, the side edges are straight lines at LeftWidth and
      // −RightWidth.
      if (leftWingWallAngle == 0)
      {
        point1 = this.CrossSection.Transform(new BXyz(this.tempFrontPoint, this.LeftWidth, 0));
        point7 = this.CrossSection.Transform(new BXyz(splitPoint, this.LeftWidth, 0));
      }
      else
      {
        // With an angle, X stays at the front face or split, and only the rotated Y is kept. The
        // side edge therefore follows the rotated wing wall line through the back face corner.
        // Example for Front: front face 0.8, back face −1.6 and angle 0.1 rad give Y ≈ LeftWidth +
        // 2.4·sin 0.1 ≈ LeftWidth + 0.24.
        RotationPointXY = GetRotationPointXY(this.tempFrontPoint, this.LeftWidth, leftWingWallAngle, this.tempBackPoint, this.LeftWidth);
        point1 = this.CrossSection.Transform(new BXyz(this.tempFrontPoint, RotationPointXY[1], 0));
        RotationPointXY = GetRotationPointXY(splitPoint, this.LeftWidth, leftWingWallAngle, this.tempBackPoint, this.LeftWidth);
        point7 = this.CrossSection.Transform(new BXyz(splitPoint, RotationPointXY[1], 0));
        point7 = this.CrossSection.Transform(new BXyz(splitPoint, RotationPointXY[1], 0));
      }

      if (rightWingWallAngle == 0)
      {
        point4 = this.CrossSection.Transform(new BXyz(this.tempFrontPoint, -this.RightWidth, 0));
        point5 = this.CrossSection.Transform(new BXyz(splitPoint, -this.RightWidth, 0));
      }
      else
      {
        RotationPointXY = GetRotationPointXY(this.tempFrontPoint, -this.RightWidth, rightWingWallAngle, this.tempBackPoint, -this.RightWidth);
        point4 = this.CrossSection.Transform(new BXyz(this.tempFrontPoint, RotationPointXY[1], 0));
        RotationPointXY = GetRotationPointXY(splitPoint, -this.RightWidth, rightWingWallAngle, this.tempBackPoint, -this.RightWidth);
        point5 = this.CrossSection.Transform(new BXyz(splitPoint, RotationPointXY[1], 0));
      }

      var curveHorizontalCollection = new List<BCurve>();
      // The bearing wall spans from the front face to the split (points 1-4-5-7), and the back
      // wall from the split to the back face (7-5-3-2). They share edge 7-5, so the two outlines
      // meet without a gap.
      if (!backWallDrowing)
      {
        curveHorizontalCollection.Add(new BLine(point1, point4));
        curveHorizontalCollection.Add(new BLine(point4, point5));
        curveHorizontalCollection.Add(new BLine(point5, point7));
        curveHorizontalCollection.Add(new BLine(point7, point1));
      }
      else
      {
        curveHorizontalCollection.Add(new BLine(point7, point5));
        curveHorizontalCollection.Add(new BLine(point5, point3));
        curveHorizontalCollection.Add(new BLine(point3, point2));
        curveHorizontalCollection.Add(new BLine(point2, point7));
      }
      return curveHorizontalCollection.AsReadOnly();
    }

    /// <summary>
    /// Overridable hook returning the bearing wall outline by default.
    /// </summary>
    protected virtual IList<BCurve> BearingWallCurvesHorizontal()
    {
      return this.GetWallCurvesHorizontal(false);
    }

    protected virtual IList<BCurve> GetBackWallCurvesHorizontal()
    {
      return this.GetWallCurvesHorizontal(true);
    }

    /// <summary>
    /// Returns the bearing wall and back wall outlines as separate closed loops. Wing walls are
    /// drawn in DrawCore but not returned here. Null or empty outlines from an override are
    /// skipped.
    /// </summary>
    public override IList<IList<BCurve>> GetCurvesHorizontal()
    {
      var curvesCollection = new List<IList<BCurve>>();

      var wallCurves = this.BearingWallCurvesHorizontal();
      if (wallCurves != null && wallCurves.Count > 0)
        curvesCollection.Add(wallCurves);

      var abutmentCurves = this.GetBackWallCurvesHorizontal();
      if (abutmentCurves != null && abutmentCurves.Count > 0)
        curvesCollection.Add(abutmentCurves);

      return curvesCollection.AsReadOnly();
    }

    /// <summary>
    /// Draws the base element, then fills and strokes the bearing wall and back wall, then the wing
    /// walls for WithWings abutments. Later fills paint over earlier ones where they overlap.
    /// </summary>
    protected override void DrawCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, DrawingBrush brush, DrawingPen pen)
    {
      base.DrawCore(graphics, size, topLeft, bottomRight, brush, pen);

      this.DrawBearingWallCore(graphics, size, topLeft, bottomRight, brush, pen);
      this.DrawBechWallCore(graphics, size, topLeft, bottomRight, brush, pen);

      if (this.Categories.Contains(BElementCategory.BElementCategory.Abutment.Type.WithWings))
        this.DrawAbutmentCore(graphics, size, topLeft, bottomRight, brush, pen);
    }

    protected virtual void DrawBearingWallCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, DrawingBrush brush, DrawingPen pen)
    {
      var curves = this.BearingWallCurvesHorizontal();

      // At least three curves are needed to enclose an area; the default outlines have four.
      if (curves != null && curves.Count > 2)
      {
        var drawable = curves.AsDrawable(size, topLeft, bottomRight);
        graphics.FillPath(brush, drawable);
        graphics.DrawPath(pen, drawable);
      }
    }

    /// <summary>
    /// Draws the back wall outline the same way as the bearing wall.
    /// </summary>
    protected virtual void DrawBechWallCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, DrawingBrush brush, DrawingPen pen)
    {
      var backWallcurves = this.GetBackWallCurvesHorizontal();

      if (backWallcurves != null && backWallcurves.Count > 2)
      {
        var drawable = backWallcurves.AsDrawable(size, topLeft, bottomRight);
        graphics.FillPath(brush, drawable);
        graphics.DrawPath(pen, drawable);
      }
    }

    /// <summary>
    /// Draws both wing walls; their eight lines form two closed loops in a single path.
    /// </summary>
    protected virtual void DrawAbutmentCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, DrawingBrush brush, DrawingPen pen)
    {
      var abutmentCurves = this.GetAbutmentCurvesHorizontal();

      if (abutmentCurves != null && abutmentCurves.Count > 2)
      {
        var drawable = abutmentCurves.AsDrawable(size, topLeft, bottomRight);
        graphics.FillPath(brush, drawable);
        graphics.DrawPath(pen, drawable);
      }

    }

    /// <summary>
    /// Yields the base planes, then five planes bounding the abutment: front and back vertical
    /// faces, bottom and top horizontal faces, and a horizontal plane at the ground offset.
    /// </summary>
    public override IEnumerable<BPlane> GetPlanes()
    {
      foreach (var v in base.GetPlanes())
      {
        yield return v;
      }

      var planeVertical = this.CrossVerticalPlane;
      // The cross vertical plane is flipped for Front, so the same signed offsets below put the
      // faces on the correct side for both Front and Back.
      if (BEx.Contains(this.Side, BElementSides.Front))
      {
        planeVertical = this.CrossVerticalPlane.Flip();
      }

      // The front face sits BentDepth1 ahead of the station and the back face BentDistance +
      // BackWallThickness behind it, so the two are Depth apart.
      var planeVerticalFront = planeVertical.Move(-this.BentDepth1, BElementSide.FrontVertical);
      yield return planeVerticalFront;

      var planeVerticalBack = planeVertical.Move(this.BentDistance + this.BackWallThickness, BElementSide.Vertical);
      yield return planeVerticalBack;

      // The bottom sits BearingWallHeight below the tangent plane, and the top sits BackWallHeight
      // above that bottom.
      var planeHorizontalBottom = this.TangentHorizontalPlane.Move(-this.BearingWallHeight, BElementSide.BottomHorizontal);
      yield return planeHorizontalBottom;

      var planeHorizontalTop = this.TangentHorizontalPlane.Move(-this.BearingWallHeight + this.BackWallHeight, BElementSide.TopHorizontal);
      yield return planeHorizontalTop;

      // Horizontal plane GroundLevelOffset above the bottom plane.
      var planeHorizontal = this.TangentHorizontalPlane.Move(-this.BearingWallHeight + this.GroundLevelOffset, BElementSide.Horizontal);
      yield return planeHorizontal;
    }

    protected override IBElementCivil3D NewCivil3D()
    {
      return new BAbutmentCivil3D(this);
    }

    /// <summary>
    /// Revit exporter that picks the default family file path from the slope and wing categories.
    /// </summary>
    protected class BAbutmentRevit : BElementRevit<BAbutment>
    {
      public BAbutmentRevit(BAbutment abutment)
        : base(abutment)
      {
      }

      readonly BDefaultPathRevit _familyFilesDirectory1Slope = BDefaultPathsRevit.Abutment.OneSlopeWithWingWalls;
      readonly BDefaultPathRevit _familyFilesDirectoryNoSlope = BDefaultPathsRevit.Abutment.NoSlope;
      readonly BDefaultPathRevit _familyFilesDirectory2Slopes = BDefaultPathsRevit.Abutment.TwoSlopes;
      readonly BDefaultPathRevit _familyFilesDirectory2SlopesWingWalls = BDefaultPathsRevit.Abutment.TwoSlopesWithWingWalls;
      readonly BDefaultPathRevit _familyFilesDirectoryNoSlopeWingWalls = BDefaultPathsRevit.Abutment.NoSlopeWithWingWalls;

      /// <summary>
      /// One slope uses the one-slope-with-wing-walls path regardless of wing type. No slope and
      /// two slopes each choose between a wing and a no-wing path. If none of the three slope
      /// categories is set, DefaultBothCore keeps its previous value.
      /// </summary>
      protected override void UpdateDefaultFamilyPaths()
      {
        if (this.Element.Categories.Contains(BElementCategory.BElementCategory.Slope.Sub.OneSlope))
          this.DefaultBothCore = this._familyFilesDirectory1Slope;
        else if (this.Element.Categories.Contains(BElementCategory.BElementCategory.Slope.Sub.NoSlope))
        {
          if (this.Element.Categories.Contains(BElementCategory.BElementCategory.Abutment.Type.WithWings))
            this.DefaultBothCore = this._familyFilesDirectoryNoSlopeWingWalls;
          else
            this.DefaultBothCore = this._familyFilesDirectoryNoSlope;
        }
        else if (this.Element.Categories.Contains(BElementCategory.BElementCategory.Slope.Sub.TwoSlopes))
        {
          if (this.Element.Categories.Contains(BElementCategory.BElementCategory.Abutment.Type.WithWings))
            this.DefaultBothCore = this._familyFilesDirectory2SlopesWingWalls;
          else
            this.DefaultBothCore = this._familyFilesDirectory2Slopes;
        }
      }
    }

    /// <summary>
    /// Civil 3D exporter that builds the abutment as a 3D solid through the extension's factory.
    /// </summary>
    protected class BAbutmentCivil3D : BElementCivil3D<BAbutment>
    {
      public BAbutmentCivil3D(BAbutment element)
        : base(element)
      {
      }

      /// <summary>
      /// Gathers widths, slopes, heights, depths, wing wall data, location and azimuth, and adjusts
      /// them for the solid's orientation. It then calls CreateAbutment and adds the solid to the
      /// Civil bridge entity in the abutment colour. Returns true whether or not a solid was
      /// created.
      /// </summary>
      public override bool Create()
      {
        _AcDb.Solid3d createdobject = null;

        var factory = this.Extension.ExtensionCivil.Factory;

        double LeftSlope = 0, rightSlope = 0;
        // One slope becomes opposite left and right slopes, so a Slope of 0.02 gives 0.02 and
        // −0.02. With no slope category both stay 0.
        if (this.Element.Categories.Contains(BElementCategory.BElementCategory.Slope.Sub.OneSlope))
        {
          LeftSlope = this.Element.Slope;
          rightSlope = -this.Element.Slope;
        }
        else if (this.Element.Categories.Contains(BElementCategory.BElementCategory.Slope.Sub.TwoSlopes))
        {
          LeftSlope = this.Element.LeftSlope;
          rightSlope = this.Element.RightSlope;
        }

        double wingWallLength = 0, wingWallHeight = 0, wingWallOffsetBottom = 0, wingWallThickness = 0;
        if (this.Element.Categories.Contains(BElementCategory.BElementCategory.Abutment.Type.WithWings))
        {
          wingWallLength = this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_WingWallLength);
          wingWallHeight = this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_WingWallHeight);
          wingWallOffsetBottom = this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_WingWallOffsetBottom);
          wingWallThickness = this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_WingWallThickness);

          // The values passed on are the element's own wing wall properties. The bottom offset is
          // 0, and the height is the back wing wall height from CalculateHeight.
          wingWallLength = this.Element.WingWallLength;
          wingWallHeight = this.Element.WingWallHeightBack;
          wingWallOffsetBottom = this.Element.WingWallOffsetBottom;
          wingWallThickness = this.Element.WingWallThickness;
        }

        double wingWallAngleLeft = 0, wingWallAngleRight = 0;
        if (this.Element.Categories.Contains(BElementCategory.BElementCategory.Abutment.Type.WithWings))
        {
          // Wing wall angles are read through the create interface, keyed by parameter display
          // name. Without wings they stay 0.
          wingWallAngleLeft = this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_WingWallLeft_Angle);
          wingWallAngleRight = this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_WingWallRight_Angle);
        }

        var azimuth = this.Element.Azimuth;
        var backWallLeftSlope = this.Element.BackWallLeftSlope;
        var backWallRightSlope = this.Element.BackWallRightSlope;
        var isMirrored = false;

        // Back abutments face the other way: the azimuth turns by π, and the left/right slopes of
        // the support and of the back wall are exchanged.
        if (BEx.Contains(this.Element.Side, BElementSides.Back))
        {
          azimuth += Math.PI;

          var tempSlope = LeftSlope;
          LeftSlope = rightSlope;
          rightSlope = tempSlope;

          var backWallTempSlope = backWallLeftSlope;
          backWallLeftSlope = backWallRightSlope;
          backWallRightSlope = backWallTempSlope;
        }

        var leftWidth = this.Element.GetCreateInterfaceValue("LeftWidth");
        var rightWidth = this.Element.GetCreateInterfaceValue("RightWidth");
        var skewAngle = this.Element.GetCreateValue("SkewAngle");
        this.Element.GetCreateValue("Height");

        // swap points because of rotation - Azymut: +PI
        var temp = leftWidth;
        leftWidth = rightWidth;
        rightWidth = temp;
        // For a Back abutment this second exchange undoes the one above, so its slopes reach the
        // factory in element order. For Front only this exchange applies. Widths are exchanged on
        // both sides.
        var templeft = LeftSlope;
        LeftSlope = rightSlope;
        rightSlope = templeft;
        var tempWall = backWallLeftSlope;
        backWallLeftSlope = backWallRightSlope;
        backWallRightSlope = tempWall;

        // The skew angle is negated along with the left/right exchange.
        skewAngle = -skewAngle;

        // When both wing wall angles are set, they are exchanged like the other left/right pairs
        // and the factory receives a skew of 0. If either angle is 0, the negated skew is kept.
        if (wingWallAngleLeft != 0 && wingWallAngleRight != 0)
        {
          var tempRad = wingWallAngleLeft;
          wingWallAngleLeft = wingWallAngleRight;
          wingWallAngleRight = tempRad;
          skewAngle = 0;
        }

        // Heights and depths are read through the create interface by parameter display name. The
        // location is converted to a Civil 3D vector.
        createdobject = factory.CreateAbutment(leftWidth,
                                               rightWidth,
                                               this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_BearingWallHeight),
                                               this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_BentDepth1),
                                               this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_BentDistance),
                                               LeftSlope,
                                               rightSlope,
                                               this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_BackWallHeight),
                                               this.Element.GetCreateInterfaceValue(Resources.Strings.BParameter.Abutment_BackWallDepth),
                                               backWallLeftSlope,
                                               backWallRightSlope,
                                               skewAngle,
                                               wingWallAngleLeft,
                                               wingWallAngleRight,
                                               wingWallLength, wingWallHeight, wingWallOffsetBottom, wingWallThickness,
                                               ExtensionCivil.AsVector3d(this.Element.Location),
                                               azimuth,
                                               isMirrored);

        // A null result from the factory leaves the bridge entity unchanged.
        if (createdobject != null)
        {
          createdobject.Color = BDefaultValue.Extension.Civil3D.Colors.Abutment.AsCivil();
          factory.CivilBridgeEntity.Add(createdobject);
        }

        return true;
      }

      /// <summary>
      /// No update step; it reports success in every case.
      /// </summary>
      public override bool Update()
      {
        return true;
      }
    }
  }
}
