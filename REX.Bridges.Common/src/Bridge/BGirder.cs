/*
 * Models a bridge girder that spans between a front and a back support, and derives its behaviour
 * from lazily built length parameters plus its category set (material, symmetry and height
 * profile). The categories decide which parameters GetParameters exposes and how GetHeight reads
 * the depth at a cross section. They also choose the section outline that is drawn, the bottom
 * profile curves handed to string extraction, the Revit family path and the way the Civil 3D solid
 * is assembled. Each plain property reads through a guard that switches to
 * BParameter<IBLength>.Empty when its core parameter is absent from Parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.Serialization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using REX.Bridges.Common.Bridge.Analytical;
using REX.Bridges.Common.Bridge.Civil;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Bridge.Revit;
using REX.Bridges.Common.Bridge.StringExtraction;
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Extension.Civil3D;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Utilities;
using REX.Foundation.SmartPointers;
using BParameterSymbol = REX.Bridges.Common.Resources.Strings.BParameterSymbol;

namespace REX.Bridges.Common.Bridge
{
  /// <summary>
  /// The girder set in the bridge from <see cref="BFrontSupport"/> to <see cref="BBackSupport"/>.
  /// </summary>
  [Serializable]
  public class BGirder : BSpannedElement, IBCreatableElement
  {
    #region Properties

    /// <summary>
    /// Each read builds a new BGirderSupportsStrings around this girder. That adaptor reads Element
    /// on every call, so it reflects the parameter values current at the time of the call.
    /// </summary>
    public override ISupportsStringsBElement AsISupportsStringsBElement
    {
      get
      {
        return new BGirderSupportsStrings(this);
      }
    }
    #endregion

    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="BGirder"/> class.
    /// </summary>
    /// <param name="bridge">The bridge this element is added to. Must not be <see langword="null"/>.</param>
    /// <param name="frontSupport">The front support this element stands on. Must not be <see langword="null"/>.</param>
    /// <param name="backSupport">The back support this element stands on. Must not be <see langword="null"/>.</param>
    public BGirder(BBridge bridge, BSupport frontSupport, BSupport backSupport) : base(bridge, frontSupport, backSupport)
    {
      // Reading HeightParameterCore here also creates that parameter, with its default value and
      // validators, before OnCreating presets any category.
      SetParameterTexts();
    }

    /// <summary>
    /// Gives a new girder the categories Girder, Concrete, NonSymmetric and ConstantHeight. These
    /// defaults are applied after the base setup has run.
    /// </summary>
    protected override void OnCreating()
    {
      base.OnCreating();

      Preset(BElementCategory.BElement.Type.Girder,
             BElementCategory.Girder.Type.Concrete,
             BElementCategory.Girder.SymmetryType.NonSymmetric,
             BElementCategory.Girder.HeightType.ConstantHeight);
      // Each of the three preset categories is passed to PresetVisibleTypes through its
      // ElementCategoryType, one call per category family.
      PresetVisibleTypes(BElementCategory.Girder.Type.Concrete.ElementCategoryType);
      PresetVisibleTypes(BElementCategory.Girder.SymmetryType.NonSymmetric.ElementCategoryType);
      PresetVisibleTypes(BElementCategory.Girder.HeightType.ConstantHeight.ElementCategoryType);
    }

    /// <summary>
    /// On this path every [NonSerialized] parameter field starts as null, because nothing restores
    /// private fields. SetParameterTexts therefore rebuilds the height parameter with its default
    /// value before it sets the label.
    /// </summary>
    protected BGirder(SerializationInfo info, StreamingContext context) : base(info, context)
    {
      SetParameterTexts();
    }

    /// <summary>
    /// Sets the parameter texts that may have changed since the object was serialized.
    /// </summary>
    private void SetParameterTexts()
    {
      HeightParameterCore.Text    = Strings.Bridge.BParameterName_GirderHeight;
    }

    /// <summary>
    /// Gets the height of the girder on the specified <see cref="BCrossSection"/> on this girder.
    /// </summary>
    /// <param name="cs">The <see cref="BCrossSection"/> that is on this girder. Must not be <see langword="null"/>.</param>
    /// <returns></returns>
    public double GetHeight(BCrossSection cs)
    {
      // Constant height ignores the position, so Height applies at every section and none of the
      // end-zone or taper logic below runs.
      if (Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
        return Height;

      // These profiles are driven by a single Height, so the front and back parameters are not
      // active for them.
      var singleHeight = Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments) ||
                         Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam) ||
                         Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam);
      double frontHeight   = singleHeight ? Height : FrontHeight;
      double backHeight    = singleHeight ? Height : BackHeight;
      double distance      = (BackPoint - FrontPoint).Length;

      // distance and y are straight-line lengths: the chord from FrontPoint to BackPoint, and the
      // chord from FrontPoint to the point GetPoint returns for cs. Positions are therefore
      // measured as chords, not along a curved path.
      double y            = (GetPoint(cs) - FrontPoint).Length;


      // The flat end zones are checked first. Example: distance 30, FrontLength 5, BackLength 5,
      // front height 2, back height 1.5. Then y = 3 returns 2, and y = 27 gives distance - y = 3,
      // which returns 1.5. Only 5 < y < 25 reaches the profile branches below.
      if (y <= FrontLengthParameter.Value)
        return frontHeight;
      else if (distance - y <= BackLengthParameter.Value)
        return backHeight;

      
      // y1 is measured back from the back end, so in GetHeightInside y1 = distance returns the
      // front height and y1 = 0 returns the back height.
      if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
      {
        var y1 = distance - y;

        return GetHeightInside(frontHeight, backHeight, distance, y1);
      }
      else if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines) ||
               Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs))
      {
        // These two profiles use the height drop itself as the taper length along the span, so
        // each taper falls one unit of height per unit of length. GetProfileCurves and
        // BGirderCivil3D.Create place their taper ends by the same rule. Example: FrontHeight 2
        // and MiddleHeight 1.2 give u1 = 0.8, so the front taper ends at FrontLength + 0.8.
        var u1 = FrontHeight - MiddleHeight;
        var u2 = BackHeight - MiddleHeight;

        if (y <= u1 + FrontLengthParameter.Value)
        {
          var y1 = distance - y - u1 - FrontLengthParameter.Value;
          return GetHeightInside(frontHeight, MiddleHeight, u1, y1);
        }
        else if (y > distance - (u2 + BackLengthParameter.Value))
        {
          var y1 = distance - y - u1 - FrontLengthParameter.Value;
          return GetHeightInside(frontHeight, backHeight, distance, y1);
        }
        else
          return MiddleHeight;
      }
      else if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
      {
        // ThreeLinearSegments takes its taper lengths from the separate front and back segment
        // parameters instead of from the height drop. Past both tapers the height is MiddleHeight.
        var l1 = FrontLengthSegment1;
        var l2 = BackLengthSegment1;
        
        if (y <= l1 + FrontLengthParameter.Value)
        {
          var y1 = distance - y - l1 - FrontLengthParameter.Value;
          return GetHeightInside(frontHeight, MiddleHeight, l1, y1);
        }
        else if (y > distance - (l2 + BackLengthParameter.Value))
        {
          var y1 = distance - y - l1 - FrontLengthParameter.Value;
          return GetHeightInside(frontHeight, backHeight, distance, y1);
        }

        else
          return MiddleHeight;
      }
      else if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
      {
        // The five-segment profile is mirrored: both ends read LengthSegment1 and LengthSegment2.
        // Example: distance 40, FrontLength 5, BackLength 5, l1 3, l2 4. The front outer taper
        // covers 5 < y ≤ 8 and the inner taper 8 < y ≤ 12. Any y from 12 up to 28 falls through
        // every branch to MiddleHeight.
        var l1 = LengthSegment1;
        var l2 = LengthSegment2;
        var l3 = LengthSegment1;
        var l4 = LengthSegment2;

        if (y <= l1 + FrontLengthParameter.Value)
        {
          var y1 = distance - y - l1 - FrontLengthParameter.Value;
          return GetHeightInside(Height, Height1, l1, y1);
        }
        else if (y <= l1 + FrontLengthParameter.Value + l2)
        {
          var y1 = distance - y - l1 - FrontLengthParameter.Value - l2;
          return GetHeightInside(Height1, MiddleHeight, l2, y1);
        }
        else if (y > distance - BackLengthParameter.Value - l4)
        {
          var y1 = distance - y - (distance - BackLengthParameter.Value - l3 - l4);
          return GetHeightInside(MiddleHeight, Height1, l4, y1);
        }
        else if (y > distance - BackLengthParameter.Value - l4 - l3)
        {
          var y1 = distance - y - (distance - BackLengthParameter.Value - l3);
          return GetHeightInside(Height1, Height, l3, y1);
        }
        else
          return MiddleHeight;
      }
      else if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
      {
        // TwoArcBeam uses LengthSegment1 as the taper length at both ends, and past both tapers it
        // returns MiddleHeight.
        var l1 = LengthSegment1;
        var l2 = LengthSegment1;

        if (y <= l1 + FrontLengthParameter.Value)
        {
          var y1 = distance - y - l1 - FrontLengthParameter.Value;
          return GetHeightInside(frontHeight, MiddleHeight, l1, y1);
        }
        else if (y > distance - (l2 + BackLengthParameter.Value))
        {
          var y1 = distance - y - l1 - FrontLengthParameter.Value;
          return GetHeightInside(frontHeight, backHeight, distance, y1);
        }
        else
          return MiddleHeight;
      }
      else if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
      {
        return Height;
      }

      // Reached only when the categories hold none of the eight height types tested above. The
      // caller then receives a plain Exception with no message.
      throw new Exception();
    }

    /// <summary>
    /// Gets the height inside two endpoints with different heights.
    /// </summary>
    private double GetHeightInside(double frontHeight, double backHeight, double totalLength, double y)
    {
      // Linear interpolation measured from the back end: y = 0 returns backHeight and y =
      // totalLength returns frontHeight. Example: frontHeight 2, backHeight 1, totalLength 10 and
      // y 4 give m = 0.4 and a result of 1.4. A totalLength of 0 divides by zero and yields an
      // infinite or NaN double, not an exception.
      var m = (frontHeight - backHeight) * y / (totalLength); // Spadek w przekroju

      return backHeight + m;
    }

    protected override void NotifyPropertyChanged(string propertyName)
    {
      base.NotifyPropertyChanged(propertyName);
    }

    /// <summary>
    /// Keeps the height parameters in step after the base handling has run. Parameters are matched
    /// by BridgeName rather than by reference, so the bridge names given at construction must stay
    /// unique among this girder's parameters.
    /// </summary>
    public override void NotifyParameterChanged(IBParameter parameter)
    {
      base.NotifyParameterChanged(parameter);

      // Under ConstantHeight a new Height is copied into both end heights. FrontHeight and
      // BackHeight then agree with Height if the profile later changes to one that reads them.
      if (parameter.BridgeName == HeightParameterCore.BridgeName)
      {
        if (Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
        {
          FrontHeightParameterCore.Value = parameter.Value;
          BackHeightParameterCore.Value  = parameter.Value;
        }
      }
      // For TwoArcs and TwoLines a new front height is copied into Height, so Height holds the
      // front value even though these profiles expose only the separate end heights.
      if (parameter.BridgeName == FrontHeightParameterCore.BridgeName)
      {
        if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs) ||
            Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines))
        {
          HeightParameterCore.Value = parameter.Value;
        }
      }
    }

    /// <summary>
    /// This is a lazy iterator: the base parameters are yielded first, and the flange labels are
    /// only reassigned once enumeration passes them. A caller that stops inside the base list still
    /// sees the previous labels. The order yielded below is the order in which the girder's own
    /// parameters appear.
    /// </summary>
    public override IEnumerable<IBParameter> GetParameters()
    {
      foreach (var p in base.GetParameters())
        yield return p;

      // Symmetric girders get the _Symmetric label strings on the top flange parameters, and other
      // girders get the plain top labels back. Switching symmetry relabels the same parameter
      // objects instead of creating new ones.
      if (Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
      {
        TopHeightParameterCore.Text = Strings.Bridge.BParameterName_Girder_TopFlangeHeight1_Symmetric;
        TopWidthParameterCore.Text  = Strings.Bridge.BParameterName_Girder_TopFlangeWidth1_Symmetric;
      }
      else
      {
        TopHeightParameterCore.Text = Strings.Bridge.BParameterName_TopFlangeHeight;
        TopWidthParameterCore.Text  = Strings.Bridge.BParameterName_TopWidth;
      }

      yield return TopWidthParameterCore;
      // Bottom flange width and height are offered only for steel non-symmetric girders and for
      // any concrete girder. BGirderCivil3D.Create reads bottom values only for non-symmetric
      // girders and otherwise copies the top values.
      var isSteelNonSymmetric = Categories.Contains(BElementCategory.Girder.Type.Steel) && Categories.Contains(BElementCategory.Girder.SymmetryType.NonSymmetric);
      if (isSteelNonSymmetric || Categories.Contains(BElementCategory.Girder.Type.Concrete))
        yield return BottomWidthParameterCore;
      yield return CenterWidthParameterCore;
      yield return TopHeightParameterCore;
      if (isSteelNonSymmetric || Categories.Contains(BElementCategory.Girder.Type.Concrete))
        yield return BottomHeightParameterCore;
      // Slope heights, the sloped step between each flange and the CenterWidth web in
      // GirderOutline, belong to concrete girders only. Create leaves them at 0 otherwise.
      if (Categories.Contains(BElementCategory.Girder.Type.Concrete))
      {
        yield return TopSlopeHeightParameterCore;
        yield return BottomSlopeHeightParameterCore;
      }
      // The four profiles driven by a single Height expose only that value. The other four expose
      // separate front and back heights instead, which GetHeight reads as the end-zone values.
      if (Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight) ||
          Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments) ||
          Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam) || 
          Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
      {
        yield return HeightParameterCore;
      }
      else
      {
        yield return FrontHeightParameterCore;
        yield return BackHeightParameterCore;
      }
      // Every variable profile except OneLinearSegment has a middle height, because
      // OneLinearSegment runs straight from the front zone to the back zone.
      if (!Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight) &&
          !Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
        yield return MiddleHeightParameterCore;
      // Every variable profile has flat end zones. GetHeight, GetProfileCurves and Create all
      // measure these zones inward from the two span ends.
      if (!Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
      {
        yield return FrontLengthParameterCore;
        yield return BackLengthParameterCore;
      }
      // Per-profile taper lengths: ThreeLinearSegments sets each end separately, TwoArcBeam shares
      // LengthSegment1 at both ends, and FiveLinearSegments adds LengthSegment2 and the
      // intermediate Height1.
      if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
      {
        yield return FrontLengthSegment1ParameterCore;
        yield return BackLengthSegment1ParameterCore;
      }
      if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
      {
        yield return LengthSegment1ParameterCore;
      }
      if (Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
      {
        yield return LengthSegment1ParameterCore;
        yield return LengthSegment2ParameterCore;
        yield return Height1ParameterCore;
      }
    }

    /// <summary>
    /// Gets the height of the girder at the front end.
    /// </summary>
    protected override double GetFrontHeight()
    {
      // The end height is read through GetHeight at the front cross section, so the result follows
      // the same category rules and end-zone checks as any other section.
      return GetHeight(FrontCrossSection);
    }

    /// <summary>
    /// Gets the height of the girder at the back end.
    /// </summary>
    protected override double GetBackHeight()
    {
      // Mirrors GetFrontHeight, evaluated at the back cross section.
      return GetHeight(BackCrossSection);
    }
    #endregion

    #region Parameters

    #region HeightParameter

    /// <summary>
    /// Serialization skips this field, so after loading the getter below rebuilds the parameter
    /// with the default from BDefaultValue.
    /// </summary>
    [NonSerialized]
    private BParameter<IBLength> _HeightParameterCore;
    private BParameter<IBLength> HeightParameterCore
    {
      get
      {
        if (_HeightParameterCore == null)
        {
          // Built once, on the first access while the field is null. The bridge name "Height"
          // matters beyond this class: NotifyParameterChanged compares against it, and Create
          // passes the same string to GetCreateInterfaceValue.
          _HeightParameterCore            = new BParameter<IBLength>(this,
                                                                     "Height",
                                                                     BParameterSymbol.GirderHeight, 
                                                                     "Dimensions");
          _HeightParameterCore.RevitXml   = true;
          _HeightParameterCore.Value      = BDefaultValue.Bridge.BGirder.DefaultHeight;

          // The Positive and MaxLengthValue validators are added only in this creation branch, so
          // each is attached once per parameter object.
          _HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_HeightParameterCore));
          _HeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_HeightParameterCore));
        }

        return _HeightParameterCore;
      }
    }

    /// <summary>
    /// Height of the girder.
    /// </summary>
    protected BParameter<IBLength> HeightParameter
    {
      get
      {
        // When the core parameter is absent from Parameters, this returns
        // BParameter<IBLength>.Empty. Height then reads and writes that object instead of the core
        // parameter.
        if (!Parameters.Contains(HeightParameterCore))
          return BParameter<IBLength>.Empty;

        return HeightParameterCore;
      }
    }

    #endregion

    #region MiddleHeightParameter

    [NonSerialized]
    private BParameter<IBLength> _MiddleHeightParameterCore;
    private BParameter<IBLength> MiddleHeightParameterCore
    {
      get
      {
        if (_MiddleHeightParameterCore == null)
        {
          // "MiddleHeight" is the key Create reads for the middle segment of every variable
          // profile except OneLinearSegment.
          _MiddleHeightParameterCore            = new BParameter<IBLength>(this,
                                                                           "MiddleHeight", 
                                                                           BParameterSymbol.GirderMiddleHeight,
                                                                           "Dimensions");
          _MiddleHeightParameterCore.RevitXml   = true;
          _MiddleHeightParameterCore.Value      = BDefaultValue.Bridge.BGirder.DefaultMiddleHeight;

          _MiddleHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_MiddleHeightParameterCore));
          _MiddleHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_MiddleHeightParameterCore));
        }

        return _MiddleHeightParameterCore;
      }
    }
    /// <summary>
    /// Height of the girder in the middle.
    /// </summary>
    protected BParameter<IBLength> MiddleHeightParameter
    {
      get
      {
        // Same guard as HeightParameter. MiddleHeight yields the Empty value for ConstantHeight
        // and OneLinearSegment, because GetParameters does not offer this parameter for those
        // profiles.
        if (!Parameters.Contains(MiddleHeightParameterCore))
          return BParameter<IBLength>.Empty;

        return MiddleHeightParameterCore;
      }
    }
    #endregion

    #region TopHeightParameter

    [NonSerialized]
    private BParameter<IBLength> _TopHeightParameterCore;
    private BParameter<IBLength> TopHeightParameterCore
    {
      get
      {
        if (_TopHeightParameterCore == null)
        {
          // Flange depth for the top flange. GirderOutline and Create also use it as the bottom
          // flange depth for symmetric steel girders.
          _TopHeightParameterCore            = new BParameter<IBLength>(this, 
                                                                        "TopHeight",
                                                                        BParameterSymbol.GirderTopHeight,
                                                                        "Dimensions");
          _TopHeightParameterCore.RevitXml   = true;
          _TopHeightParameterCore.Value      = BDefaultValue.Bridge.BGirder.DefaultTopHeight;
          
          _TopHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_TopHeightParameterCore));
          _TopHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_TopHeightParameterCore));
        }

        return _TopHeightParameterCore;
      }
    }

    /// <summary>
    /// Height of the top part of the girder on the edge.
    /// </summary>
    protected BParameter<IBLength> TopHeightParameter
    {
      get
      {
        if (!Parameters.Contains(TopHeightParameterCore))
          return BParameter<IBLength>.Empty;

        return TopHeightParameterCore;
      }
    }
    #endregion

    #region TopSlopeHeightParameter

    [NonSerialized]
    private BParameter<IBLength> _TopSlopeHeightParameterCore;
    private BParameter<IBLength> TopSlopeHeightParameterCore
    {
      get
      {
        if (_TopSlopeHeightParameterCore == null)
        {
          // Extra depth of the concrete top slope, measured below the top flange in GirderOutline,
          // from the flange edge in to the web.
          _TopSlopeHeightParameterCore            = new BParameter<IBLength>(this, 
                                                                             "TopSlopeHeight",
                                                                             BParameterSymbol.GirderTopSlopeHeight,
                                                                             "Dimensions");
          _TopSlopeHeightParameterCore.RevitXml   = true;
          _TopSlopeHeightParameterCore.Value      = BDefaultValue.Bridge.BGirder.DefaultTopSlopeHeight;

          _TopSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_TopSlopeHeightParameterCore));
          _TopSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_TopSlopeHeightParameterCore));
        }

        return _TopSlopeHeightParameterCore;
      }
    }

    /// <summary>
    /// Top slope height parameter.
    /// </summary>
    protected BParameter<IBLength> TopSlopeHeightParameter
    {
      get
      {
        if (!Parameters.Contains(TopSlopeHeightParameterCore))
          return BParameter<IBLength>.Empty;

        return TopSlopeHeightParameterCore;
      }
    }
    #endregion

    #region BottomSlopeHeightParameter

    [NonSerialized]
    private BParameter<IBLength> _BottomSlopeHeightParameterCore;
    private BParameter<IBLength> BottomSlopeHeightParameterCore
    {
      get
      {
        if (_BottomSlopeHeightParameterCore == null)
        {
          // Extra depth of the concrete bottom slope, measured above the bottom flange in
          // GirderOutline.
          _BottomSlopeHeightParameterCore            = new BParameter<IBLength>(this, 
                                                                                "BottomSlopeHeight",
                                                                                BParameterSymbol.GirderBottomSlopeHeight,
                                                                                "Dimensions");
          _BottomSlopeHeightParameterCore.RevitXml   = true;

          _BottomSlopeHeightParameterCore.Value = BDefaultValue.Bridge.BGirder.DefaultBottomSlopeHeight;

          _BottomSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BottomSlopeHeightParameterCore));
          _BottomSlopeHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BottomSlopeHeightParameterCore));
        }

        return _BottomSlopeHeightParameterCore;
      }
    }

    /// <summary>
    /// Bottom slope height parameter.
    /// </summary>
    protected BParameter<IBLength> BottomSlopeHeightParameter
    {
      get
      {
        if (!Parameters.Contains(BottomSlopeHeightParameterCore))
          return BParameter<IBLength>.Empty;

        return BottomSlopeHeightParameterCore;
      }
    }
    #endregion

    #region BottomHeightParameter

    [NonSerialized]
    private BParameter<IBLength> _BottomHeightParameterCore;
    private BParameter<IBLength> BottomHeightParameterCore
    {
      get
      {
        if (_BottomHeightParameterCore == null)
        {
          // Bottom flange depth. GirderOutline reads it for the concrete and non-symmetric steel
          // outlines, and Create reads it only for non-symmetric girders.
          _BottomHeightParameterCore   = new BParameter<IBLength>(this,
                                                                  "BottomHeight",
                                                                  BParameterSymbol.GirderBottomHeight,
                                                                  "Dimensions");

          _BottomHeightParameterCore.RevitXml = true;
          _BottomHeightParameterCore.Value    = BDefaultValue.Bridge.BGirder.DefaultBottomHeight;

          _BottomHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BottomHeightParameterCore));
          _BottomHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BottomHeightParameterCore));
        }

        return _BottomHeightParameterCore;
      }
    }

    /// <summary>
    /// Height of the bottom part of the girder on the edge.
    /// </summary>
    protected BParameter<IBLength> BottomHeightParameter
    {
      get
      {
        if (!Parameters.Contains(BottomHeightParameterCore))
          return BParameter<IBLength>.Empty;

        return BottomHeightParameterCore;
      }
    }
    #endregion

    #region TopWidthParameter

    [NonSerialized]
    private BParameter<IBLength> _TopWidthParameterCore;
    private BParameter<IBLength> TopWidthParameterCore
    {
      get
      {
        if (_TopWidthParameterCore == null)
        {
          // TopWidth sets the plan width in GirderHorizontal and the top flange width in every
          // outline. For symmetric girders it is also the bottom width in both GirderOutline and
          // Create.
          _TopWidthParameterCore            = new BParameter<IBLength>(this,
                                                                       "TopWidth",
                                                                       BParameterSymbol.GirderTopWidth,
                                                                       "Dimensions");
          _TopWidthParameterCore.RevitXml   = true;
          _TopWidthParameterCore.Value      = BDefaultValue.Bridge.BGirder.DefaultTopWidth;
          
          _TopWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_TopWidthParameterCore));
          _TopWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_TopWidthParameterCore));
        }

        return _TopWidthParameterCore;
      }
    }

    /// <summary>
    /// Width of the girder on the top part.
    /// </summary>
    protected BParameter<IBLength> TopWidthParameter
    {
      get
      {
        if (!Parameters.Contains(TopWidthParameterCore))
          return BParameter<IBLength>.Empty;

        return TopWidthParameterCore;
      }
    }
    #endregion

    #region CenterWidthParameter

    [NonSerialized]
    private BParameter<IBLength> _CenterWidthParameterCore;
    private BParameter<IBLength> CenterWidthParameterCore
    {
      get
      {
        if (_CenterWidthParameterCore == null)
        {
          // Web width: GirderOutline places the web faces at plus and minus half of this value
          // about the girder's lateral offset.
          _CenterWidthParameterCore            = new BParameter<IBLength>(this,
                                                                          "CenterWidth", 
                                                                          BParameterSymbol.GirderCenterWidth,
                                                                          "Dimensions");
          _CenterWidthParameterCore.RevitXml   = true;
          _CenterWidthParameterCore.Value      = BDefaultValue.Bridge.BGirder.DefaultCenterWidth;

          _CenterWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_CenterWidthParameterCore));
          _CenterWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_CenterWidthParameterCore));
        }

        return _CenterWidthParameterCore;
      }
    }

    /// <summary>
    /// Width of the girder in the center.
    /// </summary>
    protected BParameter<IBLength> CenterWidthParameter
    {
      get
      {
        if (!Parameters.Contains(CenterWidthParameterCore))
          return BParameter<IBLength>.Empty;

        return CenterWidthParameterCore;
      }
    }
    #endregion

    #region BottomWidthParameter

    [NonSerialized]
    private BParameter<IBLength> _BottomWidthParameterCore;
    private BParameter<IBLength> BottomWidthParameterCore
    {
      get
      {
        if (_BottomWidthParameterCore == null)
        {
          // Bottom flange width, used by the concrete and non-symmetric steel outlines and read by
          // Create only for non-symmetric girders.
          _BottomWidthParameterCore   = new BParameter<IBLength>(this,
                                                                "BottomWidth",
                                                                BParameterSymbol.GirderBottomWidth,
                                                                "Dimensions");

          _BottomWidthParameterCore.RevitXml    = true;
          _BottomWidthParameterCore.Value       = BDefaultValue.Bridge.BGirder.DefautlBottomWidth;

          _BottomWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BottomWidthParameterCore));
          _BottomWidthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BottomWidthParameterCore));
        }

        return _BottomWidthParameterCore;
      }
    }

    /// <summary>
    /// Width of the bottom part of the girder on the edge.
    /// </summary>
    protected BParameter<IBLength> BottomWidthParameter
    {
      get
      {
        if (!Parameters.Contains(BottomWidthParameterCore))
          return BParameter<IBLength>.Empty;

        return BottomWidthParameterCore;
      }
    }
    #endregion

    #region FrontHeightParameter

    [NonSerialized]
    private BParameter<IBLength> _FrontHeightParameterCore;
    private BParameter<IBLength> FrontHeightParameterCore
    {
      get
      {
        if (_FrontHeightParameterCore == null)
        {
          // Starts from the same default as Height, so a fresh girder has matching front, back and
          // single heights whichever height profile is chosen.
          _FrontHeightParameterCore            = new BParameter<IBLength>(this, 
                                                                          "GirderFrontHeight", 
                                                                          BParameterSymbol.GirderFrontHeight,
                                                                          "Dimensions");
          _FrontHeightParameterCore.RevitXml   = true;
          _FrontHeightParameterCore.Value      = BDefaultValue.Bridge.BGirder.DefaultHeight;

          _FrontHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_FrontHeightParameterCore));
          _FrontHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_FrontHeightParameterCore));
        }

        return _FrontHeightParameterCore;
      }
    }
    protected BParameter<IBLength> FrontHeightParameter
    {
      get
      {
        if (!Parameters.Contains(FrontHeightParameterCore))
          return BParameter<IBLength>.Empty;

        return FrontHeightParameterCore;
      }
    }
    /// <summary>
    /// Read-only here; it yields the Empty value for profiles that do not offer front height:
    /// ConstantHeight, FiveLinearSegments, TwoArcBeam and OneCurveBeam.
    /// </summary>
    public double FrontHeight
    {
      get
      {
        return FrontHeightParameter.Value;
      }
    }
    #endregion

    #region BackHeightParameter

    [NonSerialized]
    private BParameter<IBLength> _BackHeightParameterCore;
    private BParameter<IBLength> BackHeightParameterCore
    {
      get
      {
        if (_BackHeightParameterCore == null)
        {
          // The key "GirderBackHeight" is also read by Create for the variable profiles that carry
          // separate end heights.
          _BackHeightParameterCore            = new BParameter<IBLength>(this,
                                                                         "GirderBackHeight",
                                                                         BParameterSymbol.GirderBackHeight,
                                                                         "Dimensions");
          _BackHeightParameterCore.RevitXml   = true;
          _BackHeightParameterCore.Value      = BDefaultValue.Bridge.BGirder.DefaultHeight;

          _BackHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BackHeightParameterCore));
          _BackHeightParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BackHeightParameterCore));
        }

        return _BackHeightParameterCore;
      }
    }
    protected BParameter<IBLength> BackHeightParameter
    {
      get
      {
        if (!Parameters.Contains(BackHeightParameterCore))
          return BParameter<IBLength>.Empty;

        return BackHeightParameterCore;
      }
    }
    /// <summary>
    /// Like FrontHeight, this yields the Empty value for the four single-height profiles and for
    /// ConstantHeight.
    /// </summary>
    public double BackHeight
    {
      get
      {
        return BackHeightParameter.Value;
      }
    }
    #endregion

    #region BackLengthParameter

    [NonSerialized]
    private BParameter<IBLength> _BackLengthParameterCore;
    private BParameter<IBLength> BackLengthParameterCore
    {
      get
      {
        if (_BackLengthParameterCore == null)
        {
          // Length of the flat zone at the back end. It shares one default with the front zone, so
          // a new girder starts with a symmetric span.
          _BackLengthParameterCore            = new BParameter<IBLength>(this, 
                                                                         "GirderBackLength",
                                                                         BParameterSymbol.GirderBackLength,
                                                                         "Dimensions");
          _BackLengthParameterCore.RevitXml   = true;
          _BackLengthParameterCore.Value      = BDefaultValue.Bridge.BGirder.DefaultLength;

          _BackLengthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BackLengthParameterCore));
          _BackLengthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BackLengthParameterCore));
        }

        return _BackLengthParameterCore;
      }
    }
    protected BParameter<IBLength> BackLengthParameter
    {
      get
      {
        if (!Parameters.Contains(BackLengthParameterCore))
          return BParameter<IBLength>.Empty;

        return BackLengthParameterCore;
      }
    }

    #endregion

    #region FrontLengthParameter

    [NonSerialized]
    private BParameter<IBLength> _FrontLengthParameterCore;
    private BParameter<IBLength> FrontLengthParameterCore
    {
      get
      {
        if (_FrontLengthParameterCore == null)
        {
          // Length of the flat zone at the front end. GetHeight returns the front height for any
          // section within this distance of FrontPoint.
          _FrontLengthParameterCore           = new BParameter<IBLength>(this,
                                                                         "GirderFrontLength",
                                                                         BParameterSymbol.GirderFrontLength,
                                                                         "Dimensions");
          _FrontLengthParameterCore.RevitXml  = true;
          _FrontLengthParameterCore.Value     = BDefaultValue.Bridge.BGirder.DefaultLength;

          _FrontLengthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_FrontLengthParameterCore));
          _FrontLengthParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_FrontLengthParameterCore));
        }

        return _FrontLengthParameterCore;
      }
    }
    protected BParameter<IBLength> FrontLengthParameter
    {
      get
      {
        if (!Parameters.Contains(FrontLengthParameterCore))
          return BParameter<IBLength>.Empty;

        return FrontLengthParameterCore;
      }
    }

    #endregion

    #region Height1Parameter

    [NonSerialized]
    private BParameter<IBLength> _Height1ParameterCore;
    private BParameter<IBLength> Height1ParameterCore
    {
      get
      {
        if (_Height1ParameterCore == null)
        {
          // Intermediate height of the five-segment profile, reached at the end of the outer taper
          // on both ends.
          _Height1ParameterCore           = new BParameter<IBLength>(this, 
                                                                     "GirderHeight1",
                                                                     BParameterSymbol.GirderHeight1,
                                                                     "Dimensions");
          _Height1ParameterCore.RevitXml  = true;
          _Height1ParameterCore.Value     = BDefaultValue.Bridge.BGirder.DefaultHeight1;

          _Height1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_Height1ParameterCore));
          _Height1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_Height1ParameterCore));
        }

        return _Height1ParameterCore;
      }
    }
    protected BParameter<IBLength> Height1Parameter
    {
      get
      {
        if (!Parameters.Contains(Height1ParameterCore))
          return BParameter<IBLength>.Empty;

        return Height1ParameterCore;
      }
    }
    public double Height1
    {
      get
      {
        return Height1Parameter.Value;
      }
      set
      {
        Height1Parameter.Value = value;
      }
    }
    #endregion

    #region FrontLengthSegment1Parameter

    [NonSerialized]
    private BParameter<IBLength> _FrontLengthSegment1ParameterCore;
    private BParameter<IBLength> FrontLengthSegment1ParameterCore
    {
      get
      {
        if (_FrontLengthSegment1ParameterCore == null)
        {
          // Front taper length of ThreeLinearSegments. It starts from the same default as
          // BackLengthSegment1 and LengthSegment1.
          _FrontLengthSegment1ParameterCore           = new BParameter<IBLength>(this, 
                                                                                 "GirderFrontLengthSegment1",
                                                                                 BParameterSymbol.GirderFrontLengthSegment1,
                                                                                 "Dimensions");
          _FrontLengthSegment1ParameterCore.RevitXml  = true;
          _FrontLengthSegment1ParameterCore.Value     = BDefaultValue.Bridge.BGirder.DefaultLengthSegment1;

          _FrontLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_FrontLengthSegment1ParameterCore));
          _FrontLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_FrontLengthSegment1ParameterCore));
        }

        return _FrontLengthSegment1ParameterCore;
      }
    }
    protected BParameter<IBLength> FrontLengthSegment1Parameter
    {
      get
      {
        if (!Parameters.Contains(FrontLengthSegment1ParameterCore))
          return BParameter<IBLength>.Empty;

        return FrontLengthSegment1ParameterCore;
      }
    }
    public double FrontLengthSegment1
    {
      get
      {
        return FrontLengthSegment1Parameter.Value;
      }
      set
      {
        FrontLengthSegment1Parameter.Value = value;
      }
    }
    #endregion

    #region BackLengthSegment1Parameter

    [NonSerialized]
    private BParameter<IBLength> _BackLengthSegment1ParameterCore;
    private BParameter<IBLength> BackLengthSegment1ParameterCore
    {
      get
      {
        if (_BackLengthSegment1ParameterCore == null)
        {
          // Back taper length of ThreeLinearSegments. Create reads it under the key
          // "GirderBackLengthSegment1".
          _BackLengthSegment1ParameterCore           = new BParameter<IBLength>(this,
                                                                                "GirderBackLengthSegment1",
                                                                                BParameterSymbol.GirderBackLengthSegment1,
                                                                                "Dimensions");
          _BackLengthSegment1ParameterCore.RevitXml  = true;
          _BackLengthSegment1ParameterCore.Value     = BDefaultValue.Bridge.BGirder.DefaultLengthSegment1;

          _BackLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_BackLengthSegment1ParameterCore));
          _BackLengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_BackLengthSegment1ParameterCore));
        }

        return _BackLengthSegment1ParameterCore;
      }
    }
    protected BParameter<IBLength> BackLengthSegment1Parameter
    {
      get
      {
        if (!Parameters.Contains(BackLengthSegment1ParameterCore))
          return BParameter<IBLength>.Empty;

        return BackLengthSegment1ParameterCore;
      }
    }
    public double BackLengthSegment1
    {
      get
      {
        return BackLengthSegment1Parameter.Value;
      }
      set
      {
        BackLengthSegment1Parameter.Value = value;
      }
    }
    #endregion

    #region LengthSegment1Parameter

    [NonSerialized]
    private BParameter<IBLength> _LengthSegment1ParameterCore;
    private BParameter<IBLength> LengthSegment1ParameterCore
    {
      get
      {
        if (_LengthSegment1ParameterCore == null)
        {
          // Outer taper length shared by both ends of FiveLinearSegments and TwoArcBeam.
          _LengthSegment1ParameterCore           = new BParameter<IBLength>(this,
                                                                            "GirderLengthSegment1",
                                                                            BParameterSymbol.GirderLengthSegment1,
                                                                            "Dimensions");
          _LengthSegment1ParameterCore.RevitXml  = true;
          _LengthSegment1ParameterCore.Value     = BDefaultValue.Bridge.BGirder.DefaultLengthSegment1;

          _LengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_LengthSegment1ParameterCore));
          _LengthSegment1ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_LengthSegment1ParameterCore));
        }

        return _LengthSegment1ParameterCore;
      }
    }
    protected BParameter<IBLength> LengthSegment1Parameter
    {
      get
      {
        if (!Parameters.Contains(LengthSegment1ParameterCore))
          return BParameter<IBLength>.Empty;

        return LengthSegment1ParameterCore;
      }
    }
    public double LengthSegment1
    {
      get
      {
        return LengthSegment1Parameter.Value;
      }
      set
      {
        LengthSegment1Parameter.Value = value;
      }
    }
    #endregion

    #region LengthSegment2Parameter

    [NonSerialized]
    private BParameter<IBLength> _LengthSegment2ParameterCore;
    private BParameter<IBLength> LengthSegment2ParameterCore
    {
      get
      {
        if (_LengthSegment2ParameterCore == null)
        {
          // Inner taper length of FiveLinearSegments, between Height1 and MiddleHeight, used at
          // both ends.
          _LengthSegment2ParameterCore           = new BParameter<IBLength>(this,
                                                                            "GirderLengthSegment2",
                                                                            BParameterSymbol.GirderLengthSegment2,
                                                                            "Dimensions");
          _LengthSegment2ParameterCore.RevitXml  = true;
          _LengthSegment2ParameterCore.Value     = BDefaultValue.Bridge.BGirder.DefaultLengthSegment2;
          
          _LengthSegment2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.Positive(_LengthSegment2ParameterCore));
          _LengthSegment2ParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(_LengthSegment2ParameterCore));
        }

        return _LengthSegment2ParameterCore;
      }
    }
    protected BParameter<IBLength> LengthSegment2Parameter
    {
      get
      {
        if (!Parameters.Contains(LengthSegment2ParameterCore))
          return BParameter<IBLength>.Empty;

        return LengthSegment2ParameterCore;
      }
    }
    public double LengthSegment2
    {
      get
      {
        return LengthSegment2Parameter.Value;
      }
      set
      {
        LengthSegment2Parameter.Value = value;
      }
    }
    #endregion
    #endregion

    #region IBElement<BGirder>

    public override string Name
    {
      get
      {
        var n        = Strings.Bridge.ElementName_Span;
        var front    = FrontSupport == null ? "[No support]" : FrontSupport.Name;
        var back     = BackSupport == null  ? "[No support]" : BackSupport.Name;

        // The name is built from the type name, the one-based index and the two support names.
        // Example: a girder at index 0 between supports named A and B becomes "<type name> 1,
        // (A-B)". A null support appears as [No support].
        return ElementTypeName + " " + (Index + 1) + ", (" + front + "-" + back + ")";
      }
    }

    public override string ElementTypeName
    {
      get
      {
        return Strings.Bridge.ElementName_BGirder;
      }
    }

    /// <summary>
    /// Indicates whether the element is enabled in the bridge, and should be drawn.
    /// </summary>
    /// <value><c>true</c>, if the element should be drawn; otherwise, <c>false</c>.</value>
    public override bool EnableBElementWithFirstMechanism
    {
      get
      {
        return false;
      }
    }
    #endregion
    #region Height

    /// <summary>
    /// Reads and writes go through HeightParameter, so under the front/back profiles the value
    /// comes from the Empty parameter.
    /// </summary>
    public double Height
    {
      get
      {
        return HeightParameter.Value;
      }
      set
      {
        HeightParameter.Value = value;
      }
    }
    #endregion

    #region TopWidth
    public double TopWidth
    {
      get
      {
        return TopWidthParameter.Value;
      }
      set
      {
        TopWidthParameter.Value = value;
      }
    }
    public double CenterWidth
    {
      get
      {
        return CenterWidthParameter.Value;
      }
      set
      {
        CenterWidthParameter.Value = value;
      }
    }

    #endregion

    #region MiddleHeight
    /// <summary>
    /// Height of the girder in the middle.
    /// </summary>
    public double MiddleHeight
    {
      get
      {
        return MiddleHeightParameter.Value;
      }
      set
      {
        MiddleHeightParameter.Value = value;
      }
    }
    #endregion

    #region TopHeight
    /// <summary>
    /// Height of the top part of the girder on the middle.
    /// </summary>
    public double TopHeight
    {
      get
      {
        return TopHeightParameter.Value;
      }
      set
      {
        TopHeightParameter.Value = value;
      }
    }
    #endregion

    #region BottomWidth
    /// <summary>
    /// Width of the girder on the bottom.
    /// </summary>
    public double BottomWidth
    {
      get
      {
        return BottomWidthParameter.Value;
      }
      set
      {
        BottomWidthParameter.Value = value;
      }
    }
    #endregion

    #region BottomHeight
    /// <summary>
    /// Height of the girder on the bottom.
    /// </summary>
    public double BottomHeight
    {
      get
      {
        return BottomHeightParameter.Value;
      }
      set
      {
        BottomHeightParameter.Value = value;
      }
    }
    #endregion

    #region TopSlopeHeight
    /// <summary>
    /// Height of the top slope part of the girder.
    /// </summary>
    public double TopSlopeHeight
    {
      get
      {
        return TopSlopeHeightParameter.Value;
      }
      set
      {
        TopSlopeHeightParameter.Value = value;
      }
    }
    #endregion

    #region BottomSlopeHeight
    /// <summary>
    /// Height of the bottom slope part of the girder.
    /// </summary>
    public double BottomSlopeHeight
    {
      get
      {
        return BottomSlopeHeightParameter.Value;
      }
      set
      {
        BottomSlopeHeightParameter.Value = value;
      }
    }
    #endregion

    #region IBElementRevitable<BGirder>

    /// <summary>
    /// Returns a BGirderRevit bound to this girder; that adaptor picks its family path from the
    /// categories.
    /// </summary>
    protected override IBElementRevit NewRevit()
    {
      return new BGirderRevit(this);
    }

    /// <summary>
    /// Indicates whether the element is drawn in the bridge.
    /// </summary>
    /// <value><c>true</c>, if the element is drawn; otherwise, <c>false</c>.</value>
    public override bool Drawable
    {
      // The getter returns true whatever value the setter passed to the base.
      get
      {
        return true;
      }
      set
      {
        base.Drawable = value;
      }
    }
    #endregion

    #region Geometry

    #region Helpers functions

    /// <summary>
    /// Builds the plan outline as a closed chain of lines through the flange edges at every cross
    /// section. It needs at least one cross section; with none, indexing pt1List at Count - 1
    /// throws.
    /// </summary>
    protected virtual IList<BCurve> GirderHorizontal()
    {
      var curveList = new List<BCurve>();

      var   pt1List = new List<BXyz>();
      var   pt2List = new List<BXyz>();
      // Each cross section maps the local points (0, ±TopWidth/2, 0) through its own Transform,
      // which gives one left and one right edge point per section.
      foreach (var up in CrossSections)
      {
        pt1List.Add(up.Transform(new BXyz(0, TopWidth / 2, 0)));
        pt2List.Add(up.Transform(new BXyz(0, -TopWidth / 2, 0)));
      }

      // With n sections the chain is n - 1 lines along one side, one across the last section, n -
      // 1 back along the other side and one across the first section. Example: 3 sections give 6
      // lines, and 1 section gives 2.
      for (int i = 0; i < pt1List.Count - 1; i++)
      {
        curveList.Add(new BLine(pt1List[i], pt1List[i + 1]));
      }
      curveList.Add(new BLine(pt1List[pt1List.Count - 1], pt2List[pt2List.Count - 1]));
      for (int i = pt2List.Count - 1; i > 0; i--)
      {
        curveList.Add(new BLine(pt2List[i], pt2List[i-1]));
      }
      curveList.Add(new BLine(pt1List[0], pt2List[0]));

      return curveList.AsReadOnly();
    }
    #endregion

    /// <summary>
    /// Wraps the single plan outline in the list-of-lists shape the caller expects.
    /// </summary>
    public override IList<IList<BCurve>> GetCurvesHorizontal()
    {
      var curveLists = new List<IList<BCurve>>();

      var curveList = GirderHorizontal();
      // A null or empty outline is dropped, so the caller gets an empty outer list instead of one
      // holding an empty loop.
      if (curveList != null && curveList.Count > 0)
        curveLists.Add(curveList);

      return curveLists.AsReadOnly();
    }

    /// <summary>
    /// The base drawing comes first, and the girder's plan shape is painted over it.
    /// </summary>
    protected override void DrawCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush, Pen pen)
    {
      base.DrawCore(graphics, size, topLeft, bottomRight, brush, pen);

      DrawSupportCore(graphics, size, topLeft, bottomRight, brush, pen);
    }

    protected virtual void DrawSupportCore(Graphics graphics, Size size, BXyz topLeft, BXyz bottomRight, Brush brush, Pen pen)
    {
      var drawPoints = GirderHorizontal();
      // More than two curves are needed to enclose an area. A girder with a single cross section
      // yields two curves and is skipped here.
      if (drawPoints != null && drawPoints.Count > 2)
      {
        // BEx.AsDrawable turns the curves into a path for the view window spanned by topLeft and
        // bottomRight at the target size; the path is filled first and then outlined.
        var path = BEx.AsDrawable(drawPoints, size, topLeft, bottomRight);
        
        graphics.FillPath(brush, path);
        graphics.DrawPath(pen, path);
      }
    }
    #endregion

    /// <summary>
    /// Builds the girder's outline in one cross section from section-local points (0, lateral,
    /// vertical) passed through the cross section's Transform. The depth uses the Height value, and
    /// positive lateral values lie on the left side.
    /// </summary>
    private IList<BCurve> GirderOutline(BCrossSection crossSection)
    {
      var curveList = new List<BCurve>();

      // The outline is centred at the negated side offset. GetAnalyticalCurves and
      // GetAnalyticalPoints use the same value, so the outline and the analytical points line up.
      var offset = -GetSideOffset(crossSection);

      // The top follows the section's surface Z at that lateral position, raised by the bridge's
      // top offset for this girder at that section.
      var topHeight = crossSection.GetPointYZ(offset).Z;
      topHeight += this.Bridge.GetTopOffset(this, crossSection, offset);

      if (Categories.Contains(BElementCategory.Girder.Type.Concrete))
      {
        // Concrete shape, built from the top down. Example: topHeight 10, Height 2, TopHeight 0.3
        // and TopSlopeHeight 0.1 put the top flange at 10 to 9.7 and the web top at 9.6.
        // BottomHeight 0.4 and BottomSlopeHeight 0.1 put the bottom at 8, the flange top at 8.4
        // and the web bottom at 8.5.
        var ptLT  = crossSection.Transform(0d, 0.5 * TopWidth + offset, topHeight);
        var ptRT  = crossSection.Transform( 0d, -0.5 * TopWidth + offset, topHeight);

        var ptLB3 = crossSection.Transform(0d, 0.5 * BottomWidth + offset, -Height + topHeight);
        var ptRB3 = crossSection.Transform(0d, -0.5 * BottomWidth + offset, -Height + topHeight);

        var ptLT2 = crossSection.Transform(0d, 0.5 * TopWidth + offset, topHeight - TopHeight);
        var ptRT2 = crossSection.Transform(0d, -0.5 * TopWidth + offset, topHeight - TopHeight);

        var ptLB2 = crossSection.Transform(0d, 0.5 * BottomWidth + offset, topHeight - Height + BottomHeight);
        var ptRB2 = crossSection.Transform(0d, -0.5 * BottomWidth + offset, topHeight - Height + BottomHeight);

        var ptLT1 = crossSection.Transform(0d, CenterWidth * 0.5 + offset, topHeight - TopHeight - TopSlopeHeight);
        var ptRT1 = crossSection.Transform(0d, -CenterWidth * 0.5 + offset, topHeight - TopHeight - TopSlopeHeight);
        var ptLB1 = crossSection.Transform(0d, CenterWidth * 0.5 + offset, topHeight - Height + BottomHeight + BottomSlopeHeight);
        var ptRB1 = crossSection.Transform(0d, -CenterWidth * 0.5 + offset, topHeight - Height + BottomHeight + BottomSlopeHeight);
        
        curveList.Add(new BLine(ptLB3, ptRB3));
        curveList.Add(new BLine(ptRB3, ptRB2));
        curveList.Add(new BLine(ptRB2, ptRB1));
        curveList.Add(new BLine(ptRB1, ptRT1));
        curveList.Add(new BLine(ptRT1, ptRT2));
        curveList.Add(new BLine(ptRT2, ptRT));
        curveList.Add(new BLine(ptLT, ptLT2));
        curveList.Add(new BLine(ptLT2, ptLT1));
        curveList.Add(new BLine(ptLT1, ptLB1));
        curveList.Add(new BLine(ptLB1, ptLB2));
        curveList.Add(new BLine(ptLB2, ptLB3));
        curveList.Add(new BLine(ptLB3, ptRB3));
      }
      else if (Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
      {
        // Symmetric steel shape: both flanges use TopWidth and TopHeight and there are no slopes.
        // The web therefore meets each flange at exactly the flange depth.
        var ptLT = crossSection.Transform(0d, 0.5 * TopWidth + offset, topHeight);
        var ptRT = crossSection.Transform(0d, -0.5 * TopWidth + offset, topHeight);

        var ptLB = crossSection.Transform(0d, 0.5 * TopWidth + offset, -Height + topHeight);
        var ptRB = crossSection.Transform(0d, -0.5 * TopWidth + offset, -Height + topHeight);

        var ptLT2 = crossSection.Transform(0d, 0.5 * TopWidth + offset, topHeight - TopHeight);
        var ptRT2 = crossSection.Transform(0d, -0.5 * TopWidth + offset, topHeight - TopHeight);

        var ptLB2 = crossSection.Transform(0d, 0.5 * TopWidth + offset, topHeight - Height + TopHeight);
        var ptRB2 = crossSection.Transform(0d, -0.5 * TopWidth + offset, topHeight - Height + TopHeight);

        var ptBL1 = crossSection.Transform(0d, CenterWidth * 0.5 + offset, topHeight - TopHeight);
        var ptBR1 = crossSection.Transform(0d, -CenterWidth * 0.5 + offset, topHeight - TopHeight);
        var ptLB1 = crossSection.Transform(0d, CenterWidth * 0.5 + offset, topHeight - Height + TopHeight);
        var ptRB1 = crossSection.Transform(0d, -CenterWidth * 0.5 + offset, topHeight - Height + TopHeight);

        curveList.Add(new BLine(ptLB, ptRB));
        curveList.Add(new BLine(ptRB, ptRB2));
        curveList.Add(new BLine(ptRB2, ptRB1));
        curveList.Add(new BLine(ptRB1, ptBR1));
        curveList.Add(new BLine(ptBR1, ptRT2));
        curveList.Add(new BLine(ptRT2, ptRT));
        curveList.Add(new BLine(ptLT, ptLT2));
        curveList.Add(new BLine(ptLT2, ptBL1));
        curveList.Add(new BLine(ptBL1, ptLB1));
        curveList.Add(new BLine(ptLB1, ptLB2));
        curveList.Add(new BLine(ptLB2, ptLB));
        curveList.Add(new BLine(ptLB, ptRB));
      }
      else
      {
        // Non-symmetric steel shape: the bottom flange has its own width and depth, and without
        // slopes the web points sit at the flange depths.
        var ptLT  = crossSection.Transform( 0d, 0.5 * TopWidth + offset, topHeight);
        var ptRT  = crossSection.Transform( 0d, -0.5 * TopWidth + offset, topHeight);

        var ptLB3 = crossSection.Transform(0d, 0.5 * BottomWidth + offset, -Height + topHeight);
        var ptRB3 = crossSection.Transform(0d, -0.5 * BottomWidth + offset, -Height + topHeight);

        var ptLT2 = crossSection.Transform(0d, 0.5 * TopWidth + offset, topHeight - TopHeight);
        var ptRT2 = crossSection.Transform(0d, -0.5 * TopWidth + offset, topHeight - TopHeight);

        var ptLB2 = crossSection.Transform(0d, 0.5 * BottomWidth + offset, topHeight - Height + BottomHeight);
        var ptRB2 = crossSection.Transform(0d, -0.5 * BottomWidth + offset, topHeight - Height + BottomHeight);

        var ptLT1 = crossSection.Transform(0d, CenterWidth * 0.5 + offset, topHeight - TopHeight);
        var ptRT1 = crossSection.Transform(0d, -CenterWidth * 0.5 + offset, topHeight - TopHeight);
        var ptLB1 = crossSection.Transform(0d, CenterWidth * 0.5 + offset, topHeight - Height + BottomHeight);
        var ptRB1 = crossSection.Transform(0d, -CenterWidth * 0.5 + offset, topHeight - Height + BottomHeight);

        curveList.Add(new BLine(ptLB3, ptRB3));
        curveList.Add(new BLine(ptRB3, ptRB2));
        curveList.Add(new BLine(ptRB2, ptRB1));
        curveList.Add(new BLine(ptRB1, ptRT1));
        curveList.Add(new BLine(ptRT1, ptRT2));
        curveList.Add(new BLine(ptRT2, ptRT));
        curveList.Add(new BLine(ptLT, ptLT2));
        curveList.Add(new BLine(ptLT2, ptLT1));
        curveList.Add(new BLine(ptLT1, ptLB1));
        curveList.Add(new BLine(ptLB1, ptLB2));
        curveList.Add(new BLine(ptLB2, ptLB3));
        curveList.Add(new BLine(ptLB3, ptRB3));
      }

      return curveList;
    }

    /// <summary>
    /// Moves the x-position of the corner points of the girder to where its edges cross
    /// <paramref name="crossSection"/>.
    /// </summary>
    protected void MoveCornersToCrossSection(BCrossSection crossSection,
                             ref BXyz leftBottomPoint, ref BXyz rightBottomPoint,
                             ref BXyz leftTopPoint, ref BXyz rightTopPoint)
    {
      // This finds up to two crossings of the section line with the four edges of the rectangle.
      // lastEdge records the last edge found so the second pass tries a different edge.
      var points = new BXyz[2];
      // An intersection result equal to the origin counts as no crossing.
      var zeroPoint = new BXyz(0, 0, 0);

      // Edges are numbered 1 bottom, 2 left, 3 right and 4 top. lastEdge holds the edge hit in the
      // previous pass and is skipped in the next one, so the two passes do not report the same
      // edge twice in a row.
      int lastEdge = 0;

      // Each pass tries the edges in order and keeps the first crossing. If no edge crosses, the
      // slot keeps the origin result of the last edge tried.
      for (int i = 0; i < 2; i++)
      {
        if (lastEdge != 1)
        {
          points[i] = BLine.GetIntersectionXY(new BLine(leftBottomPoint, rightBottomPoint),
                                              new BLine(crossSection.PointLeft, crossSection.PointRight));
          if (points[i] != zeroPoint)
          {
            lastEdge = 1;
            continue;
          }
        }

        if (lastEdge != 2)
        {
          points[i] = BLine.GetIntersectionXY(new BLine(leftBottomPoint, leftTopPoint),
                                              new BLine(crossSection.PointLeft, crossSection.PointRight));
          if (points[i] != zeroPoint)
          {
            lastEdge = 2;
            continue;
          }
        }

        if (lastEdge != 3)
        {
          points[i] = BLine.GetIntersectionXY(new BLine(rightTopPoint, rightBottomPoint),
                                              new BLine(crossSection.PointLeft, crossSection.PointRight));
          if (points[i] != zeroPoint)
          {
            lastEdge = 3;
            continue;
          }
        }

        if (lastEdge != 4)
        {
          points[i] = BLine.GetIntersectionXY(new BLine(rightTopPoint, leftTopPoint),
                                              new BLine(crossSection.PointLeft, crossSection.PointRight));
          if (points[i] != zeroPoint)
          {
            lastEdge = 4;
            continue;
          }
        }
      }

      // Only X changes. Example: crossings at X 3 and X 7 give both left corners X 3 and both
      // right corners X 7, while each corner keeps the Y and Z it was passed.
      var left = Math.Min(points[0].X, points[1].X);
      var right = Math.Max(points[0].X, points[1].X);

      leftBottomPoint  = new BXyz(left, leftBottomPoint.Y, leftBottomPoint.Z);
      rightBottomPoint = new BXyz(right, rightBottomPoint.Y, rightBottomPoint.Z);
      leftTopPoint     = new BXyz(left, leftTopPoint.Y, leftTopPoint.Z);
      rightTopPoint    = new BXyz(right, rightTopPoint.Y, rightTopPoint.Z);
    }

    /// <summary>
    /// The analytical model is one vertical line per section at the girder's lateral offset,
    /// running from the bottom (topHeight - Height) to the top in that order.
    /// </summary>
    protected override IList<BAnalyticalCurve> GetAnalyticalCurves(BCrossSection crossSection)
    {
      var offset = -GetSideOffset(crossSection);

      var topHeight = crossSection.GetPointYZ(offset).Z;
      topHeight += this.Bridge.GetTopOffset(this, crossSection, offset);

      var ptL  = crossSection.Transform(0d, offset, topHeight);
      var curve = new BLine(crossSection.Transform(0d, offset, -Height + topHeight), ptL);

      var aCurve = new BAnalyticalCurve(this, curve, null);
      return new[] { aCurve };
    }

    /// <summary>
    /// Each outline line from GirderOutline is wrapped one to one as an analytical curve, in the
    /// same order.
    /// </summary>
    protected override IList<BAnalyticalCurve> GetOutline(BCrossSection crossSection)
    {
      var curvesI = new List<BAnalyticalCurve>();

      foreach (var curve in GirderOutline(crossSection))
        curvesI.Add(new BAnalyticalCurve(this, curve, null));

      return curvesI;
    }

    /// <summary>
    /// Returns two points per section, top first and then bottom, both tagged with the same side.
    /// </summary>
    protected override IList<BAnalyticalPoint> GetAnalyticalPoints(BCrossSection crossSection)
    {
      var antPoints = new List<BAnalyticalPoint>();

      var offset           = -GetSideOffset(crossSection);

      var topHeight        = crossSection.GetPointYZ(offset).Z;
      topHeight += this.Bridge.GetTopOffset(this, crossSection, offset);

      var ptL  = crossSection.Transform( 0d, offset, topHeight);
      var ptLB = crossSection.Transform( 0d, offset, -Height + topHeight);

      // The side follows the sign of the negated offset. Example: GetSideOffset -2 gives offset 2
      // and Left, GetSideOffset 2 gives Right, and an offset of exactly 0 also gives Right.
      if (offset > 0)
      {
        antPoints.Add(new BAnalyticalPoint(this, ptL, BElementSide.Left));
        antPoints.Add(new BAnalyticalPoint(this, ptLB, BElementSide.Left));
      }
      else
      {
        antPoints.Add(new BAnalyticalPoint(this, ptL, BElementSide.Right));
        antPoints.Add(new BAnalyticalPoint(this, ptLB, BElementSide.Right));
      }

      return antPoints;
    }
    #region IBElementCivilable<BGirder>

    protected override IBElementCivil3D NewCivil3D()
    {
      return new BGirderCivil3D(this);
    }
    #endregion

    /// <summary>
    /// Exposes the girder to string extraction with a single string, the bottom centre. For special
    /// profiles it also gives the bottom line along the span as curves.
    /// </summary>
    protected class BGirderSupportsStrings : SupportsStringsBElement<BGirder>
    {
      /// <summary>
      /// The single supported string name. StringNames and GetPointsAtCrossSection both use this
      /// field, so they always agree.
      /// </summary>
      private string _bottomCenterName = Strings.StringsExtraction.BottomCenter;

      public BGirderSupportsStrings(BGirder element) : base(element)
      { }

      public override IDictionary<string, BXyz> GetPointsAtCrossSection(BCrossSection cs)
      {
        var points = new Dictionary<string, BXyz>();

        // rail is the bottom level: the bridge top offset at lateral 0 minus the depth from
        // GetHeight. Example: a top offset of 1.0 and a depth of 2.5 give -1.5.
        var rail = Element.Bridge.GetTopOffset(Element, cs, 0d) - Element.GetHeight(cs);
        var height = Element.GetSideOffset(cs);
        // cs.GetPoint places the bottom centre at the girder's side offset with rail as the second
        // coordinate.
        var ptBottomCenter = cs.GetPoint(Element.GetSideOffset(cs), rail);

        points.Add(_bottomCenterName, ptBottomCenter);

        return points;
      }

      /// <summary>
      /// A new list is returned on each call, holding only the bottom-centre name.
      /// </summary>
      public override IList<string> StringNames()
      {
        return new List<string>() { _bottomCenterName };
      }

      public override bool SupportsSpecialProfiles
      {
        get
        {
          return true;
        }
      }

      private BXyz MovePoint(BXyz startPoint, BXyz normal, double height)
      {
        return new BPlane(startPoint, normal).TransformedZ(-height);
      }

      public override IList<BCurve> GetProfileCurves(string name)
      {
        CheckStringName(name);

        var points = new List<BCurve>();

        // vVector is the unit direction from the front end to the back end. Every station below is
        // an end point moved along it by a length parameter.
        var vVector = (Element.BackEndPoint - Element.FrontEndPoint).Normalized;

        // normal comes from planes through FrontEndPoint. Each bottom point is found by
        // subtracting normal times a depth from an end point or station, so a depth of 0 lies on
        // the line through the end points.
        var addVec = (Element.FrontEndPoint - new BPlane(Element.FrontEndPoint, vVector).TransformedZ(-1)).Normalized;
        var vector = new BPlane(Element.FrontEndPoint, addVec).Normal;
        var normal = vector.Normalized;

        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
        {
          // Constant height gives one straight line from end to end at depth Height.
          var ptL = Element.FrontEndPoint - normal * Element.Height;
          var ptLE = Element.BackEndPoint - normal * Element.Height;

          var curve = new BLine(ptL, ptLE);

          points.Add(curve);
        }
        else if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
        {
          // One linear segment gives three lines: a flat front zone at FrontHeight, a straight
          // slope, and a flat back zone at BackHeight. Example: span 30, zones of 5 each, front 2
          // and back 1.5 give stations 0, 5, 25 and 30, with the slope running from depth 2 to
          // depth 1.5.
          var ptL = Element.FrontEndPoint - normal * Element.FrontHeight;
          var ptLE = Element.BackEndPoint - normal * Element.BackHeight;

          var vVectorMove = (Element.BackEndPoint - Element.FrontEndPoint).Normalized;
          var totalLength = (Element.BackEndPoint - Element.FrontEndPoint).Length;
          var ptL1 = ptL + vVectorMove * Element.FrontLengthParameter.Value;
          var ptL1_1 = ptLE - vVectorMove * Element.BackLengthParameter.Value;

          points.Add(new BLine(ptL, ptL1));
          points.Add(new BLine(ptL1, ptL1_1));
          points.Add(new BLine(ptL1_1, ptLE));
        }
        else if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines))
        {
          // Two lines gives five lines, and each taper's length equals its height drop. Example:
          // span 30, zones of 5, front 2, middle 1.2 and back 1.6 give stations 0, 5, 5.8, 24.6,
          // 25 and 30.
          var ptL = Element.FrontEndPoint - normal * Element.FrontHeight;
          var ptLE = Element.BackEndPoint - normal * Element.BackHeight;

          var vVectorMove = (Element.BackEndPoint - Element.FrontEndPoint).Normalized;
          var totalLength = (Element.BackEndPoint - Element.FrontEndPoint).Length;
          var ptL1 = ptL + vVectorMove * Element.FrontLengthParameter.Value;
          var ptL1_1 = ptLE - vVectorMove * Element.BackLengthParameter.Value;

          var pointMiddle1 = Element.FrontHeight - Element.MiddleHeight;
          var pointMiddle2 = Element.BackHeight - Element.MiddleHeight;

          var ptL2 = Element.FrontEndPoint + vVectorMove * (pointMiddle1 + Element.FrontLengthParameter.Value) - normal * (Element.MiddleHeight);
          var ptL2_2 = Element.BackEndPoint - vVectorMove * (pointMiddle2 + Element.BackLengthParameter.Value) - normal * Element.MiddleHeight;

          points.Add(new BLine(ptL, ptL1));
          points.Add(new BLine(ptL1, ptL2));
          points.Add(new BLine(ptL2, ptL2_2));
          points.Add(new BLine(ptL2_2, ptL1_1));
          points.Add(new BLine(ptL1_1, ptLE));
        }
        else if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
        {
          // Same five-line layout as TwoLines, but the tapers run FrontLengthSegment1 and
          // BackLengthSegment1 instead of the height drops.
          var ptL = Element.FrontEndPoint - normal * Element.FrontHeight;
          var ptLE = Element.BackEndPoint - normal * Element.BackHeight;

          var vVectorMove = (Element.BackEndPoint - Element.FrontEndPoint).Normalized;
          var totalLength = (Element.BackEndPoint - Element.FrontEndPoint).Length;
          var ptL1 = ptL + vVectorMove * Element.FrontLengthParameter.Value;
          var ptL1_1 = ptLE - vVectorMove * Element.BackLengthParameter.Value;

          var pointMiddle1 = Element.FrontLengthSegment1;
          var pointMiddle2 = Element.BackLengthSegment1;

          var ptL2 = Element.FrontEndPoint + vVectorMove * (pointMiddle1 + Element.FrontLengthParameter.Value) - normal * (Element.MiddleHeight);
          var ptL2_2 = Element.BackEndPoint - vVectorMove * (pointMiddle2 + Element.BackLengthParameter.Value) - normal * Element.MiddleHeight;

          points.Add(new BLine(ptL, ptL1));
          points.Add(new BLine(ptL1, ptL2));
          points.Add(new BLine(ptL2, ptL2_2));
          points.Add(new BLine(ptL2_2, ptL1_1));
          points.Add(new BLine(ptL1_1, ptLE));
        }
        else if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
        {
          // Seven lines, mirrored at both ends. Example: span 40, zones of 5, LengthSegment1 3 and
          // LengthSegment2 4 give stations 0, 5, 8, 12, 28, 32, 35 and 40. The depths are Height,
          // Height, Height1, MiddleHeight, MiddleHeight, Height1, Height and Height.
          var ptL = Element.FrontEndPoint - normal * Element.Height;
          var ptLE = Element.BackEndPoint - normal * Element.Height;

          var vVectorMove = (Element.BackEndPoint - Element.FrontEndPoint).Normalized;
          var totalLength = (Element.BackEndPoint - Element.FrontEndPoint).Length;
          var ptL1 = ptL + vVectorMove * Element.FrontLengthParameter.Value;
          var ptL1_1 = ptLE - vVectorMove * Element.BackLengthParameter.Value;

          var pointMiddle1 = Element.LengthSegment1;
          var pointMiddle2 = Element.LengthSegment1;

          var ptL2 = Element.FrontEndPoint + vVectorMove * (pointMiddle1 + Element.FrontLengthParameter.Value) - normal * (Element.Height1);
          var ptL3 = Element.BackEndPoint - vVectorMove * (pointMiddle2 + Element.BackLengthParameter.Value) - normal * Element.Height1;

          var ptL2_1 = Element.FrontEndPoint + vVectorMove * (pointMiddle1 + Element.FrontLengthParameter.Value + Element.LengthSegment2) - normal * (Element.MiddleHeight);
          var ptL3_1 = Element.BackEndPoint - vVectorMove * (pointMiddle2 + Element.BackLengthParameter.Value + Element.LengthSegment2) - normal * Element.MiddleHeight;

          points.Add(new BLine(ptL, ptL1));
          points.Add(new BLine(ptL1, ptL2));
          points.Add(new BLine(ptL2, ptL2_1));
          points.Add(new BLine(ptL2_1, ptL3_1));
          points.Add(new BLine(ptL3_1, ptL3));
          points.Add(new BLine(ptL3, ptL1_1));
          points.Add(new BLine(ptL1_1, ptLE));
        }
        else if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs))
        {
          // The same stations as TwoLines, with both tapers drawn as arcs instead of lines.
          var ptL = Element.FrontEndPoint - normal * Element.FrontHeight;
          var ptLE = Element.BackEndPoint - normal * Element.BackHeight;

          var vVectorMove = (Element.BackEndPoint - Element.FrontEndPoint).Normalized;
          var totalLength = (Element.BackEndPoint - Element.FrontEndPoint).Length;
          var ptL1 = ptL + vVectorMove * Element.FrontLengthParameter.Value;
          var ptL1_1 = ptLE - vVectorMove * Element.BackLengthParameter.Value;

          var pointMiddle1 = Element.FrontHeight - Element.MiddleHeight;
          var pointMiddle2 = Element.BackHeight - Element.MiddleHeight;

          var ptL2 = Element.FrontEndPoint + vVectorMove * (pointMiddle1 + Element.FrontLengthParameter.Value) - normal * Element.MiddleHeight;
          var ptL2_2 = Element.BackEndPoint - vVectorMove * (pointMiddle2 + Element.BackLengthParameter.Value) - normal * Element.MiddleHeight;

          // Each arc's radius is the world Z difference between the taper's two end points. Its
          // centre lies that far from the taper's middle-height point along -normal.
          var arcHeight1 = ptL2.Z - ptL1.Z;
          var ptL2arc = ptL2 - normal * arcHeight1;
          var arcHeight2 = ptL2_2.Z - ptL1_1.Z;
          var ptL2arc_2 = ptL2_2 - normal * arcHeight2;

          points.Add(new BLine(ptL, ptL1));
          // The front arc sweeps 0 to π/2 and the back arc π/2 to π. Each arc also receives its
          // two end points.
          points.Add(new BArcFragment(ptL2arc, arcHeight1, 0, 0.5 * Math.PI, ptL1, ptL2));
          points.Add(new BLine(ptL2, ptL2_2));
          points.Add(new BArcFragment(ptL2arc_2, arcHeight2, 0.5 * Math.PI, Math.PI, ptL2_2, ptL1_1));
          points.Add(new BLine(ptL1_1, ptLE));
        }
        else if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
        {
          // The tapers are circular arcs of one radius, LengthSegment1 long in the span direction
          // at both ends.
          var ptL = Element.FrontEndPoint - normal * Element.Height;
          var ptLE = Element.BackEndPoint - normal * Element.Height;

          var vVectorMove = (Element.BackEndPoint - Element.FrontEndPoint).Normalized;
          var totalLength = (Element.BackEndPoint - Element.FrontEndPoint).Length;
          var ptL1 = ptL + vVectorMove * Element.FrontLengthParameter.Value;
          var ptL1_1 = ptLE - vVectorMove * Element.BackLengthParameter.Value;

          var pointMiddle1 = Element.LengthSegment1;
          var pointMiddle2 = Element.LengthSegment1;

          var ptL2 = Element.FrontEndPoint + vVectorMove * (pointMiddle1 + Element.FrontLengthParameter.Value) - normal * Element.MiddleHeight;
          var ptL2_2 = Element.BackEndPoint - vVectorMove * (pointMiddle2 + Element.BackLengthParameter.Value) - normal * Element.MiddleHeight;

          // The straight chord between ptL1 and ptL2 and the run LengthSegment1 give the rise by
          // Pythagoras. Example: a run of 4 and a chord of √17 give a rise of 1.
          var length = (ptL2 - ptL1).Length;
          var height1 = Math.Sqrt(length * length - pointMiddle1 * pointMiddle1);
          // The circle is fitted to a chord of twice the run, with the rise as sagitta. With run 4
          // and rise 1 this gives 64/8 + 0.5 = 8.5.
          var radius = CalculateCircleRadius(pointMiddle1 * 2, height1);
          
          // startAngle is the half-angle of that arc; for radius 8.5 and rise 1 it is
          // acos(7.5/8.5), about 0.49 rad. Each end arc sweeps it on one side of π/2.
          var startAngle = Math.Acos((radius - height1) / radius);

          // Each centre lies one radius from the middle-height end of its taper along -normal.
          var center1 = ptL2 - normal * radius;
          var center2 = ptL2_2 - normal * radius;

          points.Add(new BLine(ptL, ptL1));
          points.Add(new BArcFragment(center1, radius, 0.5 * Math.PI - startAngle, 0.5 * Math.PI, ptL1, ptL2));
          points.Add(new BLine(ptL2, ptL2_2));
          points.Add(new BArcFragment(center2, radius, 0.5 * Math.PI, 0.5 * Math.PI + startAngle, ptL2_2, ptL1_1));
          points.Add(new BLine(ptL1_1, ptLE));
        }
        else if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
        {
          // One arc spans the whole length between the flat end zones.
          var ptL = Element.FrontEndPoint - normal * Element.Height;
          var ptLE = Element.BackEndPoint - normal * Element.Height;

          var vVectorMove = (Element.BackEndPoint - Element.FrontEndPoint).Normalized;
          var totalLength = (Element.BackEndPoint - Element.FrontEndPoint).Length;
          var ptL1 = ptL + vVectorMove * Element.FrontLengthParameter.Value;
          var ptL1_1 = ptLE - vVectorMove * Element.BackLengthParameter.Value;

          // The chord is the span minus both zones and the sagitta is Height - MiddleHeight. The
          // centre sits one radius along -normal from the mid-span point at MiddleHeight. Example:
          // span 30 with zones of 5 and a drop of 1 give chord 20 and radius 400/8 + 0.5 = 50.5.
          var pointMiddle1 = Element.FrontEndPoint + vVectorMove * 0.5 * totalLength - normal * Element.MiddleHeight;
          var height = totalLength - Element.FrontLengthParameter.Value - Element.BackLengthParameter.Value;
          var height1 = Element.Height - Element.MiddleHeight;

          var radius = CalculateCircleRadius(height, height1);
          // For that example startAngle = acos(49.5/50.5), about 0.199 rad, and the single arc
          // sweeps from π/2 - startAngle to π/2 + startAngle between ptL1 and ptL1_1.
          var startAngle = Math.Acos((radius - height1) / radius);
          
          var center1 = pointMiddle1 - normal * radius;

          points.Add(new BLine(ptL, ptL1));
          points.Add(new BArcFragment(center1, radius, 0.5 * Math.PI - startAngle, 0.5 * Math.PI + startAngle, ptL1, ptL1_1));
          points.Add(new BLine(ptL1_1, ptLE));
        }

        // A category set with none of the eight height types falls through every branch and
        // returns an empty list.
        return points;
      }

      /// <summary>
      /// Radius of the circle through a chord's ends with a given sagitta: r = chord²/(8·h1) +
      /// h1/2. Example: chord 8 and h1 1 give 8.5. An h1 of 0 yields an infinite radius, or NaN
      /// when the chord is also 0.
      /// </summary>
      private double CalculateCircleRadius(double chord, double h1)
      {
        return (chord * chord) / (8 * h1) + 0.5 * h1;
      }
    }

    #region BGirderRevit : BElementRevit<BGirder>

    /// <summary>
    /// Chooses which Revit family path the girder uses, based only on its categories.
    /// </summary>
    protected class BGirderRevit : BElementRevit<BGirder>
    {
      /// <summary>
      /// Each field is read from BDefaultPathsRevit once, when the adaptor is constructed.
      /// </summary>
      private BDefaultPathRevit          _familyFilesSteelSymmetric    = BDefaultPathsRevit.Girder.SteelSymmetric;
      private BDefaultPathRevit          _familyFilesSteelNonSymmetric = BDefaultPathsRevit.Girder.SteelNonSymmetric;
      private BDefaultPathRevit          _familyFilesConcreteNonSymmetric = BDefaultPathsRevit.Girder.ConcreteNonSymmetric;
      private BDefaultPathRevit          _familyFilesSteelSymmetricVariableHeight_OneLinearSegment = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_OneLinearSegment;
      private BDefaultPathRevit          _familyFilesSteelSymmetricVariableHeight_TwoLines    = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_TwoLines;
      private BDefaultPathRevit          _familyFilesSteelSymmetricVariableHeight_ThreeLinearSegments = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_ThreeLinearSegments;
      private BDefaultPathRevit          _familyFilesSteelSymmetricVariableHeight_FiveLinearSegments = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_FiveLinearSegments;
      private BDefaultPathRevit          _familyFilesSteelSymmetricVariableHeight_TwoArcs = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_TwoArcs;
      private BDefaultPathRevit          _familyFilesSteelSymmetricVariableHeight_TwoArcBeam = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_TwoArcBeam;
      private BDefaultPathRevit          _familyFilesSteelSymmetricVariableHeight_OneCurveBeam = BDefaultPathsRevit.Girder.SteelSymmetricVariableHeight_OneCurveBeam;
      private BDefaultPathRevit          _familyFilesSteelNonSymmetricVariableHeight_OneLinearSegment = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_OneLinearSegment;
      private BDefaultPathRevit          _familyFilesSteelNonSymmetricVariableHeight_TwoLines    = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_TwoLines;
      private BDefaultPathRevit          _familyFilesSteelNonSymmetricVariableHeight_ThreeLinearSegments = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_ThreeLinearSegments;
      private BDefaultPathRevit          _familyFilesSteelNonSymmetricVariableHeight_FiveLinearSegments = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_FiveLinearSegments;
      private BDefaultPathRevit          _familyFilesSteelNonSymmetricVariableHeight_TwoArcs = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_TwoArcs;
      private BDefaultPathRevit          _familyFilesSteelNonSymmetricVariableHeight_TwoArcBeam = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_TwoArcBeam;
      private BDefaultPathRevit          _familyFilesSteelNonSymmetricVariableHeight_OneCurveBeam = BDefaultPathsRevit.Girder.SteelNonSymmetricVariableHeight_OneCurveBeam;

     public BGirderRevit( BGirder girder )
        : base( girder ) { }

      /// <summary>
      /// Sets DefaultBothCore from the categories. If the girder is constant height but neither
      /// concrete nor steel, DefaultBothCore is left as it was.
      /// </summary>
      protected override void UpdateDefaultFamilyPaths()
      {
        // Constant height is the only case that checks the material: concrete takes the concrete
        // family regardless of symmetry, and steel is split by symmetry.
        if (Element.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight))
        {
          if (Element.Categories.Contains(BElementCategory.Girder.Type.Concrete))
          {
            DefaultBothCore = _familyFilesConcreteNonSymmetric;
          }
          else if (Element.Categories.Contains(BElementCategory.Girder.Type.Steel))
          {
            if (Element.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
            {
              DefaultBothCore = _familyFilesSteelSymmetric;
            }
            else
            {
              DefaultBothCore = _familyFilesSteelNonSymmetric;
            }
          }
        }
        else
        {
          // Variable heights pick only from the steel families, by symmetry and height type. The
          // checks are separate ifs, so if several height categories were present the last
          // matching one would win.
          if (Element.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric))
          {
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
            {
              DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_OneLinearSegment;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines))
            {
              DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_TwoLines;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
            {
              DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_ThreeLinearSegments;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
            {
              DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_FiveLinearSegments;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs))
            {
              DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_TwoArcs;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
            {
              DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_TwoArcBeam;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
            {
              DefaultBothCore = _familyFilesSteelSymmetricVariableHeight_OneCurveBeam;
            }
          }
          else
          {
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment))
            {
              DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_OneLinearSegment;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines))
            {
              DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_TwoLines;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments))
            {
              DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_ThreeLinearSegments;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments))
            {
              DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_FiveLinearSegments;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs))
            {
              DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_TwoArcs;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam))
            {
              DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_TwoArcBeam;
            }
            if (Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam))
            {
              DefaultBothCore = _familyFilesSteelNonSymmetricVariableHeight_OneCurveBeam;
            }
          }
        }
      }
    }
    #endregion

    #region BGirderCivil3D : BElementCivil3D<BGirder>

    /// <summary>
    /// Builds the girder as one AutoCAD Solid3d and adds it to the bridge entity.
    /// </summary>
    protected class BGirderCivil3D : BElementCivil3D<BGirder>
    {
      public BGirderCivil3D( BGirder element )
         : base( element ) { }

      /// <summary>
      /// Reads the dimensions by their bridge-name keys, builds constant-height and tapered pieces
      /// along the span, and unites them into one solid. It returns true on every path, including
      /// the one where no height category matches and nothing is added.
      /// </summary>
      public override bool Create()
      {
        var factory = Extension.ExtensionCivil.Factory;
        Solid3d profileGirder = null;

        var isSteel = Element.Categories.Contains(BElementCategory.Girder.Type.Steel);
        var isConcrete = Element.Categories.Contains(BElementCategory.Girder.Type.Concrete);
        var isSymmetric = Element.Categories.Contains(BElementCategory.Girder.SymmetryType.Symmetric);
        var isNonSymmetric = Element.Categories.Contains(BElementCategory.Girder.SymmetryType.NonSymmetric);

        var isConstantHeight = Element.Categories.Contains(BElementCategory.Girder.HeightType.ConstantHeight);
        var isVariableHeight_OneLinearSegment = Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneLinearSegment);
        var isVariableHeight_TwoLines = Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoLines);
        var isVariableHeight_ThreeLinearSegments = Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_ThreeLinearSegments);
        var isVariableHeight_FiveLinearSegments = Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_FiveLinearSegments);
        var isVariableHeight_TwoArcs = Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcs);
        var isVariableHeight_TwoArcBeam = Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_TwoArcBeam);
        var isVariableHeight_OneCurveBeam = Element.Categories.Contains(BElementCategory.Girder.HeightType.VariableHeight_OneCurveBeam);

        var topWidth = 0d;
        var centerWidth = 0d;
        var topHeight = 0d;
        var bottomWidth = 0d;
        var bottomHeight = 0d;
        var TopSlopeHeight = 0d;
        var BottomSlopeHeight = 0d;
        var height = 0d;
        var girderHeight1 = 0d;
        var frontHeight = 0d;
        var backHeight = 0d;
        var height_MiddleSegment = 0d;
        var pointFrontPoint = 0d;
        var pointBackPoint = 0d;
        var Length_FirstSegment = 0d;
        var Length_SecondSegment = 0d;

        // The keys here must match the bridge names given to the parameters above; for example
        // "GirderHeight1" and "GirderLengthSegment1" are those parameters' names.
        topWidth = Element.GetCreateInterfaceValue("TopWidth");
        // The bottom flange copies the top flange, and the slopes start at 0, unless the
        // non-symmetric and concrete checks below replace them.
        bottomWidth = topWidth;
        centerWidth = Element.GetCreateInterfaceValue("CenterWidth");
        topHeight = Element.GetCreateInterfaceValue("TopHeight");
        
        bottomHeight = topHeight;
        BottomSlopeHeight = 0d;
        TopSlopeHeight = 0d;
        var girderOffset = 0d;
        var FrontEndPoint = ExtensionCivil.AsPoint3d(Element.FrontEndPoint);
        var BackEndPoint = ExtensionCivil.AsPoint3d(Element.BackEndPoint);
        var pointForStringOffset = girderOffset;

        if (isNonSymmetric)
        {
          bottomWidth = Element.GetCreateInterfaceValue("BottomWidth");
          bottomHeight = Element.GetCreateInterfaceValue("BottomHeight");
        }
        if (isConcrete)
        {
          TopSlopeHeight = Element.GetCreateInterfaceValue("TopSlopeHeight");
          BottomSlopeHeight = Element.GetCreateInterfaceValue("BottomSlopeHeight");
        }

        // The single-height profiles use Height at both ends; the later front and back reads apply
        // only to the profiles that have separate end heights.
        if (isConstantHeight || isVariableHeight_FiveLinearSegments || isVariableHeight_TwoArcBeam || isVariableHeight_OneCurveBeam)
        {
          height = Element.GetCreateInterfaceValue("Height");
          frontHeight = height;
          backHeight = height;
        }
        if (isVariableHeight_FiveLinearSegments)
        {
          girderHeight1 = Element.GetCreateInterfaceValue("GirderHeight1");
        }

        if (isVariableHeight_OneLinearSegment || isVariableHeight_TwoLines || isVariableHeight_ThreeLinearSegments || isVariableHeight_TwoArcs)
        {
          frontHeight = Element.GetCreateInterfaceValue("GirderFrontHeight");
          backHeight = Element.GetCreateInterfaceValue("GirderBackHeight");
        }
        // Every variable profile reads its two flat-zone lengths, and all of them except
        // OneLinearSegment also read the middle height.
        if (isVariableHeight_OneLinearSegment || isVariableHeight_TwoLines || isVariableHeight_ThreeLinearSegments || 
            isVariableHeight_FiveLinearSegments || isVariableHeight_TwoArcs || isVariableHeight_TwoArcBeam || isVariableHeight_OneCurveBeam)
        {
          pointFrontPoint = Element.GetCreateInterfaceValue("GirderFrontLength");
          pointBackPoint = Element.GetCreateInterfaceValue("GirderBackLength");
          if (!isVariableHeight_OneLinearSegment)
          {
            height_MiddleSegment = Element.GetCreateInterfaceValue("MiddleHeight");
          }
        }
        // Segment lengths per profile: TwoArcBeam reads one shared length, ThreeLinearSegments
        // reads front and back lengths, and FiveLinearSegments reads the outer and inner lengths.
        if (isVariableHeight_TwoArcBeam)
        {
          Length_FirstSegment = Element.GetCreateInterfaceValue("GirderLengthSegment1");
        }
        else if (isVariableHeight_ThreeLinearSegments)
        {
          Length_FirstSegment = Element.GetCreateInterfaceValue("GirderFrontLengthSegment1");
          Length_SecondSegment = Element.GetCreateInterfaceValue("GirderBackLengthSegment1");
        }
        else if (isVariableHeight_FiveLinearSegments)
        {
          Length_FirstSegment = Element.GetCreateInterfaceValue("GirderLengthSegment1");
          Length_SecondSegment = Element.GetCreateInterfaceValue("GirderLengthSegment2");
        }

        if (isConstantHeight)
        {
          // Constant height is a single solid straight from the front end to the back end.
          profileGirder = factory.CreateGirder(topWidth, bottomWidth, centerWidth, height,
                                               topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight, 
                                               pointForStringOffset, girderOffset, 
                                               FrontEndPoint, BackEndPoint);
        }
        else if (isVariableHeight_OneLinearSegment || isVariableHeight_TwoLines || isVariableHeight_ThreeLinearSegments ||
          isVariableHeight_FiveLinearSegments || isVariableHeight_TwoArcs || isVariableHeight_TwoArcBeam || isVariableHeight_OneCurveBeam)
        {
          // vVector is normalised, so every MovePoint multiplier below is a distance along the
          // span from the front end.
          var vVector = FrontEndPoint.GetVectorTo(BackEndPoint);
          var totalLength = vVector.Length;
          vVector /= totalLength;

          var FrontEndPointCalc = FrontEndPoint;
          // BackEndPointCalc is where the front flat zone ends, and BackEndPointFirst is where the
          // back flat zone begins. Example: span 30 with zones of 5 puts them at 5 and 25.
          var BackEndPointCalc = MovePoint(FrontEndPointCalc, vVector, pointFrontPoint);
          var BackEndPointFirst = MovePoint(FrontEndPointCalc, vVector, totalLength - pointBackPoint);
          var FrontEndPointBack = BackEndPoint;

          // The two flat end pieces are built first at the front and back heights. Every variable
          // branch below unites its middle pieces with them.
          var profileGirderFirst = factory.CreateGirder(topWidth, bottomWidth, centerWidth, frontHeight,
                                                 topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                 pointForStringOffset, girderOffset,
                                                 FrontEndPointCalc, BackEndPointCalc);
          var profileGirderBack = factory.CreateGirder(topWidth, bottomWidth, centerWidth, backHeight,
                                                 topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                 pointForStringOffset, girderOffset,
                                                 BackEndPointFirst, FrontEndPointBack);
          if (isVariableHeight_OneLinearSegment)
          {
            var isvisible = false;
            // A single tapered piece from the front height to the back height fills the gap
            // between the two flat zones.
            var profileGirderBy = factory.CreateGirderBySoil(topWidth, bottomWidth, centerWidth, frontHeight, backHeight,
                                                 topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                 pointForStringOffset, girderOffset,
                                                 BackEndPointCalc, BackEndPointFirst, isvisible);
            // The union works on a clone of the front piece. The original front piece and each
            // united piece are disposed right after use, so only profileGirder remains.
            profileGirder = profileGirderFirst.Clone() as Solid3d;
            profileGirderFirst.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBy);
            profileGirderBy.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBack);
            profileGirderBack.Dispose();
          }
          if (isVariableHeight_OneCurveBeam)
          {
            var isvisible = true;
            // One curved beam is built from two tapered pieces meeting at mid-span: front height
            // to middle height, then middle height to back height.
            var ptMiddle = MovePoint(FrontEndPointCalc, vVector, 0.5 * totalLength);

            var profileGirderBy = factory.CreateGirderBySoil(topWidth, bottomWidth, centerWidth, frontHeight, height_MiddleSegment,
                                                          topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                          pointForStringOffset, girderOffset,
                                                          BackEndPointCalc, ptMiddle, isvisible);
            var profileGirderBy1 = factory.CreateGirderBySoil(topWidth, bottomWidth, centerWidth, height_MiddleSegment, backHeight,
                                                        topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                        pointForStringOffset, girderOffset,
                                                        ptMiddle, BackEndPointFirst, isvisible);

            profileGirder = profileGirderFirst.Clone() as Solid3d;
            profileGirderFirst.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBy);
            profileGirderBy.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBy1);
            profileGirderBy1.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBack);
            profileGirderBack.Dispose();
          }
          else if (isVariableHeight_TwoLines || isVariableHeight_ThreeLinearSegments || isVariableHeight_TwoArcs || isVariableHeight_TwoArcBeam)
          {
            // The isvisible flag passed to CreateGirderBySoil is true for the two arc profiles and
            // false for TwoLines and ThreeLinearSegments.
            var isvisible = isVariableHeight_TwoArcs || isVariableHeight_TwoArcBeam;
            if (isVariableHeight_TwoLines || isVariableHeight_TwoArcs)
            {
              // As in GetHeight, the taper lengths of these two profiles are the height drops.
              // Example: front 2, middle 1.2 and back 1.6 give 0.8 and 0.4, so ptC sits at
              // FrontLength + 0.8 and ptC_1 at span - BackLength - 0.4.
              Length_FirstSegment = frontHeight - height_MiddleSegment;
              Length_SecondSegment = backHeight - height_MiddleSegment;
            }
            else if (isVariableHeight_TwoArcBeam)
            {
              // TwoArcBeam mirrors its single segment length to the back end.
              Length_SecondSegment = Length_FirstSegment;
            }
            
            var ptC   = MovePoint(FrontEndPointCalc, vVector, pointFrontPoint + Length_FirstSegment);
            var ptC_1 = MovePoint(FrontEndPointCalc, vVector, totalLength - pointBackPoint - Length_SecondSegment);

            // The pieces are a front taper, a constant middle piece from ptC to ptC_1 and a back
            // taper, united in order from front to back between the two flat pieces.
            var profileGirderBy = factory.CreateGirderBySoil(topWidth, bottomWidth, centerWidth, frontHeight, height_MiddleSegment,
                                                          topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                          pointForStringOffset, girderOffset,
                                                          BackEndPointCalc, ptC, isvisible);
            var profileGirder1 = factory.CreateGirder(topWidth, bottomWidth, centerWidth, height_MiddleSegment,
                                                 topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                 pointForStringOffset, girderOffset,
                                                 ptC, ptC_1);
            var profileGirderBy1 = factory.CreateGirderBySoil(topWidth, bottomWidth, centerWidth, height_MiddleSegment, backHeight,
                                                        topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                        pointForStringOffset, girderOffset,
                                                        ptC_1, BackEndPointFirst, isvisible);

            profileGirder = profileGirderFirst.Clone() as Solid3d;
            profileGirderFirst.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBy);
            profileGirderBy.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirder1);
            profileGirder1.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBy1);
            profileGirderBy1.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBack);
            profileGirderBack.Dispose();
          }
          else if (isVariableHeight_FiveLinearSegments)
          {
            var isvisible = false;

            // Stations of the five-segment profile. Example: span 40, zones of 5, first segment 3
            // and second 4 give ptC 8, ptC_1 12, ptC_2 28 and ptC_3 32.
            var ptC   = MovePoint(FrontEndPointCalc, vVector, pointFrontPoint + Length_FirstSegment);
            var ptC_1 = MovePoint(FrontEndPointCalc, vVector, pointFrontPoint + Length_FirstSegment + Length_SecondSegment);
            var ptC_2 = MovePoint(FrontEndPointCalc, vVector, totalLength - pointBackPoint - (Length_FirstSegment + Length_SecondSegment));
            var ptC_3 = MovePoint(FrontEndPointCalc, vVector, totalLength - pointBackPoint - Length_FirstSegment);

            // Four tapered pieces (front to Height1, Height1 to middle, middle to Height1, Height1
            // to back) surround one constant middle piece between ptC_1 and ptC_2.
            var profileGirderBy = factory.CreateGirderBySoil(topWidth, bottomWidth, centerWidth, frontHeight, girderHeight1,
                                                          topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                          pointForStringOffset, girderOffset,
                                                          BackEndPointCalc, ptC, isvisible);
            var profileGirder1 = factory.CreateGirderBySoil(topWidth, bottomWidth, centerWidth, girderHeight1, height_MiddleSegment,
                                                         topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                         pointForStringOffset, girderOffset,
                                                         ptC, ptC_1, isvisible);
            var profileGirder2 = factory.CreateGirder(topWidth, bottomWidth, centerWidth, height_MiddleSegment,
                                                               topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                               pointForStringOffset, girderOffset,
                                                               ptC_1, ptC_2);
            var profileGirderBy1 = factory.CreateGirderBySoil(topWidth, bottomWidth, centerWidth, height_MiddleSegment, girderHeight1,
                                                        topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                        pointForStringOffset, girderOffset,
                                                        ptC_2, ptC_3, isvisible);
            var profileGirderBy2 = factory.CreateGirderBySoil(topWidth, bottomWidth, centerWidth, girderHeight1, backHeight,
                                                        topHeight, TopSlopeHeight, bottomHeight, BottomSlopeHeight,
                                                        pointForStringOffset, girderOffset,
                                                        ptC_3, BackEndPointFirst, isvisible);

            profileGirder = profileGirderFirst.Clone() as Solid3d;
            profileGirderFirst.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBy);
            profileGirderBy.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirder1);
            profileGirder1.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirder2);
            profileGirder2.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBy1);
            profileGirderBy1.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBy2);
            profileGirderBy2.Dispose();
            profileGirder.BooleanOperation(BooleanOperationType.BoolUnite, profileGirderBack);
            profileGirderBack.Dispose();
          }
        }

        // The solid is null only when no height category matched, and in that case nothing is
        // coloured or added.
        if (profileGirder != null)
        {
          profileGirder.Color = BDefaultValue.Extension.Civil3D.Colors.Girder.AsCivil();
          factory.CivilBridgeEntity.Add(profileGirder);
        }
        return true;
      }

      /// <summary>
      /// Offsets basePoint by moveVector scaled by multipler. With a unit vector (1, 0, 0) and 5
      /// this moves the point 5 along X.
      /// </summary>
      private static Point3d MovePoint(Point3d basePoint, Vector3d moveVector, double multipler)
      {
        return new Point3d(basePoint.X + moveVector.X * multipler,
                             basePoint.Y + moveVector.Y * multipler,
                             basePoint.Z + moveVector.Z * multipler);
      }

      /// <summary>
      /// Adds nothing to the base update.
      /// </summary>
      public override bool Update()
      {
        return base.Update();
      }
    }
    #endregion
  }
}
