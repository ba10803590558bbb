/*
 * Ties a bridge part to one pier or abutment and reads its station, units and angles straight from
 * that layout object. Setting Pier refreshes parent-dependent parameters and announces the changed
 * display values, and the part's names are built from the station and its kind.
 */
using BrinoZa.Core;
using REX.DBridgeContinuousGirders.Resources.Strings;

namespace REX.DBridgeContinuousGirders.Main;


public abstract class PositionViewModel: BridgePartViewModel
{
  protected PierLayoutViewModel _pier;
  public PierLayoutViewModel Pier
  {
    get
    { return _pier; }
    set
    {
      if (value != _pier)
      {
        _pier = value;
        UpdateParentDependentParameters();
        OnPropertyChanged(nameof(Pier));
        OnPropertyChanged(nameof(Station));
        OnPropertyChanged(nameof(LengthUnit));
        OnPropertyChanged(nameof(StationType));
      }
    }
  }

  /// <summary>
  /// Each read-through property needs Pier to be set first.
  /// </summary>
  public double Station
  { get { return _pier.Station; } }

  public double StationInner
  { get { return _pier.StationInner; } }

  public string LengthUnit
  { get { return _pier.LengthUnit; } }

  public double SkewAngle
  { get { return _pier.SkewAngle; } }

  public double Azimuth
  { get { return _pier.Azimuth; } }

  public string AngleUnit
  { get { return _pier.AngleUnit; } }



  public string StationType
  {
    get
    {
      if (_pier is AbutmentLayoutViewModel)
      {
        return Texts.CurvedBridge_Abutment;
      }
      else
      {
        return Texts.CurvedBridge_Pier;
      }
    }
  }

  public override string NameSpecific
  {
    get
    {
      // Station 12.34567 prints as 12.34567 here and 12.35 in the short form; 12.5 gives 12.50 and
      // 12.5.
      return StationType + ": " + Station.ToString("0.00###") + " " + LengthUnit;
    }
  }

  public override string NameSpecificShort
  {
    get
    {
      return StationType + ": " + Station.ToString("0.0#") + " " + LengthUnit;
    }
  }

  protected PositionViewModel():
    base()
  {
  }

  protected override string ValidateParameterGroups()
  {
    return base.ValidateParameterGroups();
  }

  public override void SetDefaultValues(RoadPart roadPart, bool reshape)
  {
    base.SetDefaultValues(roadPart, reshape);
  }

  public override bool IsPier(PierLayoutViewModel pier)
  {
    // Matches on exact equality of the inner station, with no tolerance.
    return this.StationInner == pier.StationInner;
  }
}
