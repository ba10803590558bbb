/*
 * Models a bridge element placed on a BSupport, whose station, skew angle and azimuth are read
 * from that support instead of being stored. The element listens to the support's PropertyChanged
 * events and passes them to the virtual OnSupportPropertyChanged so derived types can react. It
 * owns two length parameters, an offset from the support station and a side offset. GetParameters
 * yields them after the base parameters and before any parameters a derived type adds.
 * Serialization writes only the support ID, and the deserializing constructor looks that ID up in
 * the bridge to reattach the support.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using REX.Bridges.Common.Geometry;
using REX.Foundation.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge
{
	[Serializable]
	public abstract class BOnSupportElement : BElement
	{
    /// <summary>
    /// Cached once, so the same delegate instance is removed from the old support and added to the
    /// new one.
    /// </summary>
    private PropertyChangedEventHandler _supportPropertyChangedEventHandler;
    private BSupport _support;

    /// <summary>
    /// The support may be null; Station then falls back to the bare offset and SkewAngle to zero.
    /// </summary>
    public BOnSupportElement(BBridge bridge, BSupport support, double offsetFromSupportStation)
      : base(bridge)
    {
      SetSupport(support);

      OffsetFromSupportStationParameter.Value = offsetFromSupportStation;
    }

    public BOnSupportElement(BBridge bridge, BSupport support)
      : this(bridge, support, 0.0)
    { }

    /// <summary>
    /// The base constructor runs first, so Bridge is already restored when the ID is resolved; an
    /// ID that does not name a BSupport leaves the support null.
    /// </summary>
    public BOnSupportElement(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
      string supportID = info.GetString("SupportID");
      BSupport support = this.Bridge.GetElementByID(supportID) as BSupport;

      SetSupport(support);
    }

    /// <summary>
    /// Moves the subscription from the previous support to the new one, so the element stops
    /// hearing from a support it no longer sits on; null is accepted on either side.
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
    }

    public BSupport Support
    {
      get { return _support; }
      set { SetSupport(value); }
    }

    #region BElement

    /// <summary>
    /// Example: a support at station 120.0 with an offset of 1.5 gives 121.5, and with no support
    /// the result is just 1.5; the setter discards input because the value is always derived.
    /// </summary>
    public override double Station
    {
      get
      {
        if (_support != null)
          return _support.Station + OffsetFromSupportStation;

        return OffsetFromSupportStation;
      }

      set { } // ignore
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

    public virtual double SideOffset
    {
      get { return SideOffsetParameter.Value; }
      set { SideOffsetParameter.Value = value; }
    }

    #endregion

    public double OffsetFromSupportStation
    {
      get { return OffsetFromSupportStationParameter.Value; }
      set { OffsetFromSupportStationParameter.Value = value; }
    }

    #region Structure

    /// <summary>
    /// Read from the support without a null check, so a support must be set before this is read.
    /// </summary>
    public override double Azimuth
    {
      get { return _support.Azimuth; }
      set { } // ignore
    }


    public override double AzimuthCreateValue
    {
      get { return this.Azimuth; } 
    }

    public override bool IsCollection
    {
      get { return false; }
    }

    #endregion

    public override bool EnableBElementWithFirstMechanism
    {
      get { return false; }
    }

    #region Data Serialization

    /// <summary>
    /// Only the support's ID is stored, and Support must be non-null here because its ID is read
    /// directly.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);

      info.AddValue("SupportID", this.Support.ID);
    }

    #endregion

    #region Parameter Abstraction

    public override IEnumerable<IBParameter> GetParameters()
    {
			foreach (IBParameter p in base.GetParameters())
			{
				yield return p;
			}
			yield return OffsetFromSupportStationParameterCore;
      yield return SideOffsetParameterCore;

			foreach (IBParameter p in OnGetParameters())
			{
				yield return p;
			}
    }

    protected virtual IEnumerable<IBParameter> OnGetParameters()
    {
      yield break;
    }

    #endregion

    #region Support property handling

    /// <summary>
    /// Private relay, so derived types override OnSupportPropertyChanged and never touch the
    /// subscription itself.
    /// </summary>
    void _support_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      this.OnSupportPropertyChanged(sender, e);
    }

    protected virtual void OnSupportPropertyChanged(object sender, PropertyChangedEventArgs e)
    {

    }

    #endregion

    #region Implementation of Parameters

    private BParameter<IBLength> m_OffsetFromSupportStationParameterCore;
    /// <summary>
    /// Created lazily on first access, hidden from display and checked by the maximum length
    /// validation.
    /// </summary>
    private BParameter<IBLength> OffsetFromSupportStationParameterCore
    {
      get
      {
        if (m_OffsetFromSupportStationParameterCore == null)
        {
          m_OffsetFromSupportStationParameterCore = new BParameter<IBLength>(this, "OnSupportElement_OffsetFromSupportStation", Resources.Strings.BParameterSymbol.OnSupportElement_OffsetFromSupportStation, "Dimensions");
          m_OffsetFromSupportStationParameterCore.Visible = false;
          m_OffsetFromSupportStationParameterCore.AddValidationFunction(BParameter<IBLength>.Validations.MaxLengthValue(m_OffsetFromSupportStationParameterCore));
        }
        return m_OffsetFromSupportStationParameterCore;
      }
    }
    /// <summary>
    /// When the core is not in Parameters, reads and writes go to BParameter&lt;IBLength&gt;.Empty
    /// instead.
    /// </summary>
    private BParameter<IBLength> OffsetFromSupportStationParameter
    {
      get { return Parameters.Contains(OffsetFromSupportStationParameterCore) ? OffsetFromSupportStationParameterCore : BParameter<IBLength>.Empty; }
    }

    private BParameter<IBLength> _SideOffsetParameterCore;
    protected override BParameter<IBLength> SideOffsetParameterCore
    {
      get
      {
        if (_SideOffsetParameterCore == null)
        {
          _SideOffsetParameterCore = new BParameter<IBLength>(this, "SideOffset", Resources.Strings.BParameterSymbol.OnSupportElementSideOffset, "Dimensions");
          _SideOffsetParameterCore.Visible = false;
        }
        return _SideOffsetParameterCore;
      }
    }

    /// <summary>
    /// Uses the same guard as the station offset, so the side offset is live only while its core is
    /// listed in Parameters.
    /// </summary>
    protected override BParameter<IBLength> SideOffsetParameter
    {
      get { return Parameters.Contains(SideOffsetParameterCore) ? SideOffsetParameterCore : BParameter<IBLength>.Empty; }
    }
    #endregion
	}
}
