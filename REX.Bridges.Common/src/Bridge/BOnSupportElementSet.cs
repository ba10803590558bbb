/*
 * Manages a row of elements of type T that share one BSupport and are spread across the cross
 * section at that support. The set takes its station and skew from the support plus an offset, and
 * assigns the same support to every element. It also forwards the support's PropertyChanged events
 * to the virtual OnSupportPropertyChanged. The leftmost and rightmost offsets, the element count
 * and the side feed two recalculations through BPositioningUtils: the read-only element distance
 * and each element's side offset. These run after deserialization, when the element count or Side
 * changes, and when either edge offset changes outside initialization.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources.Strings;
using REX.Bridges.Common.Utilities;
using REX.Foundation.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge
{
  [Serializable]
  public abstract class BOnSupportElementSet<T> : BElementSet<T>, IBOnSupportElementSet where T : BOnSupportElement
  {
    /// <summary>
    /// Label that Name places between the support name and the side text.
    /// </summary>
    protected abstract string ElementSetName { get; }

    #region Construction

    /// <summary>
    /// support must be non-null here, because its Bridge is read for the base constructor before
    /// anything else runs.
    /// </summary>
    public BOnSupportElementSet(BSupport support, int initialNumberOfElements, double offsetFromSupportStation)
      : base(support.Bridge, initialNumberOfElements)
    {
      SetSupport(support);
      OffsetFromSupportStationParameter.Value = offsetFromSupportStation;
    }

    #endregion

    #region Serialization Construction

    /// <summary>
    /// After the support is reattached, spacing and element side offsets are recomputed so the
    /// elements match the restored offsets, count and side.
    /// </summary>
    public BOnSupportElementSet(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      string supportID = info.GetString("SupportID");
      BSupport support = this.Bridge.GetElementByID(supportID) as BSupport;

      SetSupport(support);

      CalculateElementDistance();
      CalculateElementSideOffsets();
    }

    #endregion

    #region Support

    PropertyChangedEventHandler _supportPropertyChangedEventHandler;
    private BSupport _support;
    /// <summary>
    /// Unlike the single element, this also assigns the new support to each current element, so all
    /// members follow the set's support.
    /// </summary>
    private void SetSupport(BSupport s)
    {
      if (_supportPropertyChangedEventHandler == null)
      {
        _supportPropertyChangedEventHandler = this._support_PropertyChanged;
      }

      if (_support != null)
      {
        _support.PropertyChanged -= _supportPropertyChangedEventHandler;
      }

      _support = s;

      if (_support != null)
      {
        _support.PropertyChanged += _supportPropertyChangedEventHandler;
      }

      foreach (T e in this.Elements)
      {
        e.Support = this._support;
      }
    }

    #endregion

    #region Data Serialization

    /// <summary>
    /// Only the support ID is stored, and Support must be non-null because its ID is read directly.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);

      info.AddValue("SupportID", this.Support.ID);
    }

    #endregion

    #region Support property changed

    void _support_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      this.OnSupportPropertyChanged(sender, e);
    }

    protected virtual void OnSupportPropertyChanged(object sender, PropertyChangedEventArgs e)
    {

    }

    #endregion

    #region Parameter Abstraction

    /// <summary>
    /// The element distance is listed even though it is read-only, because it is computed from the
    /// others rather than entered.
    /// </summary>
    protected override IEnumerable<IBParameter> OnGetParameters()
    {
      yield return OffsetFromSupportStationParameterCore;
      yield return ElementDistanceParameterCore;
      yield return LeftmostElementOffsetParameterCore;
      yield return RightmostElementOffsetParameterCore;
    }

    #endregion

    #region Parameters Implementation

    /// <summary>
    /// A new element count redistributes the row, so both the spacing and every side offset are
    /// recomputed.
    /// </summary>
    protected override void OnNElementsChanged(int newValue)
    {
      CalculateElementDistance();
      CalculateElementSideOffsets();
    }

    /// <summary>
    /// The base notification runs first. Only a change of Side triggers recomputation, because the
    /// element distance calculation takes Side as an input.
    /// </summary>
    protected override void NotifyPropertyChanged(string propertyName)
    {
      base.NotifyPropertyChanged(propertyName);

      if (propertyName == "Side")
      {
        CalculateElementDistance();
        CalculateElementSideOffsets();
      }
    }

    /// <summary>
    /// The result goes through ElementDistance into the read-only distance parameter.
    /// </summary>
    protected void CalculateElementDistance()
    {
      this.ElementDistance = BPositioningUtils.GetElementDistanceOnSupportCrossSection(this.CrossSection, this.LeftmostElementOffset, this.RightmostElementOffset, this.NOfElements, Side);
    }

    /// <summary>
    /// Positions are assigned by index, so the list from BPositioningUtils must have at least as
    /// many entries as Elements. The full list is also returned to the caller.
    /// </summary>
    public List<double> CalculateElementSideOffsets()
    {
      List<double> positions = BPositioningUtils.GetElementSideOffsets(this.CrossSection, this.LeftmostElementOffset, this.RightmostElementOffset, this.NOfElements);

      for (int i = 0; i < this.Elements.Count; i++)
      {
        this.Elements[i].SideOffset = positions[i];
      }

      return positions;
    }

    public double GetWidth()
    {
      return this.GetWidth(this.LeftmostElementOffset, this.RightmostElementOffset);
    }

    /// <summary>
    /// Example: DistanceLeft 6.0 and DistanceRight 5.0, with a side that is neither left nor right,
    /// give 11.0, and offsets of 0.5 and 0.5 leave 10.0. If Side tests as both left and right, the
    /// right distance wins because it is assigned last.
    /// </summary>
    public double GetWidth(double leftmostbearingOffset, double rightmostBearingOffset)
    {
      // The cross section is fetched from the road at this set's derived station and skew.
      BCrossSection cs = this.Bridge.RoadWrapper.GetCrossSection(Station, SkewAngle);
      double width = 0.0;

      if (BEx.IsLeft(Side)) width = cs.DistanceLeft;
      if (BEx.IsRight(Side)) width = cs.DistanceRight;
      if (!BEx.IsLeftOrRight(Side)) width = cs.DistanceLeft + cs.DistanceRight;

      return width - leftmostbearingOffset - rightmostBearingOffset;
    }

    #region Implementation of Parameters

    private BParameter<IBLength> m_OffsetFromSupportStationParameterCore;
    private BParameter<IBLength> OffsetFromSupportStationParameterCore
    {
      get
      {
        if (m_OffsetFromSupportStationParameterCore == null)
        {
          m_OffsetFromSupportStationParameterCore = new BParameter<IBLength>(this, "OnSupportElement_OffsetFromSupportStation", Resources.Strings.BParameterSymbol.OffsetFromSupportStation, "Dimensions");
          m_OffsetFromSupportStationParameterCore.Visible = false;
          m_OffsetFromSupportStationParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_OffsetFromSupportStationParameterCore));
        }
        return m_OffsetFromSupportStationParameterCore;
      }
    }
    private BParameter<IBLength> OffsetFromSupportStationParameter
    {
      get { return Parameters.Contains(OffsetFromSupportStationParameterCore) ? OffsetFromSupportStationParameterCore : BParameter<IBLength>.Empty; }
    }

    private BParameter<IBLength> m_ElementDistanceParameterCore;
    private BParameter<IBLength> ElementDistanceParameterCore
    {
      get
      {
        if (m_ElementDistanceParameterCore == null)
        {
          m_ElementDistanceParameterCore = new BParameter<IBLength>(this, "ElementDistance", Resources.Strings.BParameterSymbol.OnSupportElementSetElementDistance, "Dimensions");
          // Marked ReadOnly because CalculateElementDistance fills it from the other parameters.
          m_ElementDistanceParameterCore.ReadOnly = true;
          m_ElementDistanceParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_ElementDistanceParameterCore));
        }
        return m_ElementDistanceParameterCore;
      }
    }
    private BParameter<IBLength> ElementDistanceParameter_
    {
      get { return Parameters.Contains(ElementDistanceParameterCore) ? ElementDistanceParameterCore : BParameter<IBLength>.Empty; }
    }

    private BParameter<IBLength> m_leftmostElementOffsetParameterCore;
    private BParameter<IBLength> LeftmostElementOffsetParameterCore
    {
      get
      {
        if (m_leftmostElementOffsetParameterCore == null)
        {
          m_leftmostElementOffsetParameterCore = new BParameter<IBLength>(this, "LeftmostElementOffset", Resources.Strings.BParameterSymbol.OnSupportElementSetLeftmostElementOffset, "Dimensions");
          m_leftmostElementOffsetParameterCore.ValueChanged += new EventHandler(m_leftmostElementOffsetParameterCore_ValueChanged);
          m_leftmostElementOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_leftmostElementOffsetParameterCore));
        }
        return m_leftmostElementOffsetParameterCore;
      }
    }

    /// <summary>
    /// Skipped while Initializing, so values that are only partly restored do not start a
    /// recalculation.
    /// </summary>
    void m_leftmostElementOffsetParameterCore_ValueChanged(object sender, EventArgs e)
    {
      if (this.Initializing) return;
      CalculateElementDistance();
      CalculateElementSideOffsets();
    }

    /// <summary>
    /// Falls back to BParameter&lt;IBLength&gt;.Empty when the core is not in Parameters.
    /// </summary>
    private BParameter<IBLength> LeftmostElementOffsetParameter
    {
      get { return Parameters.Contains(LeftmostElementOffsetParameterCore) ? LeftmostElementOffsetParameterCore : BParameter<IBLength>.Empty; }
    }

    private BParameter<IBLength> m_rightmostElementOffsetParameterCore;
    private BParameter<IBLength> RightmostElementOffsetParameterCore
    {
      get
      {
        if (m_rightmostElementOffsetParameterCore == null)
        {
          m_rightmostElementOffsetParameterCore = new BParameter<IBLength>(this, "RightmostElementOffset", Resources.Strings.BParameterSymbol.OnSupportElementSetRightmostElementOffset, "Dimensions");
          m_rightmostElementOffsetParameterCore.ValueChanged += new EventHandler(m_rightmostElementOffsetParameterCore_ValueChanged);
          m_rightmostElementOffsetParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_rightmostElementOffsetParameterCore));
        }
        return m_rightmostElementOffsetParameterCore;
      }
    }

    void m_rightmostElementOffsetParameterCore_ValueChanged(object sender, EventArgs e)
    {
      if (this.Initializing) return;
      CalculateElementDistance();
      CalculateElementSideOffsets();
    }

    private BParameter<IBLength> RightmostElementOffsetParameter
    {
      get { return Parameters.Contains(RightmostElementOffsetParameterCore) ? RightmostElementOffsetParameterCore : BParameter<IBLength>.Empty; }
    }
    #endregion

    /// <summary>
    /// No separate field backs this property. The setter rewrites Side through BEx.Compact, using
    /// Front when true and Back when false.
    /// </summary>
    public bool IsFront
    {
      get { return BEx.Contains(this.Side, BElementSides.Front); }
      set
      {
        if (value)
        {
          this.Side = BEx.Compact(Side, BElementSides.Front);
        }
        else
        {
          this.Side = BEx.Compact(Side, BElementSides.Back);
        }
      }
    }

    /// <summary>
    /// A missing support appears as a placeholder name. Front and back labels are appended only
    /// when Side is not both front and back.
    /// </summary>
    public override string Name
    {
      get
      {
        string supportName = Support != null ? Support.Name : "[No support]";
        string side = "";
        if (BEx.IsLeft(Side)) side = Resources.Strings.Bridge.BElementSide_Left;
        if (BEx.IsRight(Side)) side = Resources.Strings.Bridge.BElementSide_Right;
        if (!BEx.IsFront(Side) || !BEx.IsBack(Side))
        {
          if (BEx.IsFront(Side)) side += "," + Resources.Strings.Bridge.BElementSide_Front;
          if (BEx.IsBack(Side)) side += "," + Resources.Strings.Bridge.BElementSide_Back;
        }

        return supportName + ", " + this.ElementSetName + " " + side;
      }
    }

    #endregion

    #region IBOnSupportElementSet

    /// <summary>
    /// These interface members return the guarded parameters, so they can yield
    /// BParameter&lt;IBLength&gt;.Empty.
    /// </summary>
    public IBParameter LeftElementOffsetParameter
    {
      get { return LeftmostElementOffsetParameter; }
    }

    public IBParameter RightElementOffsetParameter
    {
      get { return RightmostElementOffsetParameter; }
    }

    public IBParameter ElementDistanceParameter
    {
      get { return ElementDistanceParameter_; }
    }

    public double LeftmostElementOffset
    {
      get { return LeftmostElementOffsetParameter.Value; }
      set { LeftmostElementOffsetParameter.Value = value; }
    }

    public double RightmostElementOffset
    {
      get { return RightmostElementOffsetParameter.Value; }
      set { RightmostElementOffsetParameter.Value = value; }
    }

    /// <summary>
    /// CalculateElementDistance writes through this setter, even though the parameter behind it is
    /// marked ReadOnly.
    /// </summary>
    public double ElementDistance
    {
      get { return ElementDistanceParameter_.Value; }
      set { ElementDistanceParameter_.Value = value; }
    }

    public BSupport Support
    {
      get { return _support; }
    }

    #endregion

    #region BElement

    public override double Station
    {
      get
      {
        if (_support != null)
          return _support.Station + OffsetFromSupportStation;

        return OffsetFromSupportStation;
      }

      set { } // ignore, determined by support and offset from support
    }

    public override double SkewAngle
    {
      get
      {
        if (_support != null)
          return _support.SkewAngle;

        return 0.0;
      }

      set { } // ignore
    }

    /// <summary>
    /// Within this class the value is written only by the constructor.
    /// </summary>
    public double OffsetFromSupportStation
    {
      get { return OffsetFromSupportStationParameter.Value; }
    }


    #endregion

    #region Geometry

    /// <summary>
    /// Example: end points 10.0 apart, offsets of 1.0 each and zero skew (cosine 1) with five
    /// elements give (10 - 2) / 4 = 2.0. With a single element the divisor is zero, so the double
    /// result is infinite or NaN rather than an exception.
    /// </summary>
    public double GetDistanceBetweenElements()
    {
      BXyz pl = this.CrossSection.PointLeft;
      BXyz pr = this.CrossSection.PointRight;
      int n = this.NOfElements;

      double totalLength = (pl - pr).Length;

      double overhangs = this.LeftmostElementOffset * Math.Cos(Math.Abs(this.CrossSection.SkewAngle));
      overhangs += this.RightmostElementOffset * Math.Cos(Math.Abs(this.CrossSection.SkewAngle));

      return (totalLength - overhangs) / (n - 1);
    }

    #endregion
  }
}
