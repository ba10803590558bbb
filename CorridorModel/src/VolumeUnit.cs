namespace CorridorModel
{
 /// <summary>
 /// Structure representing volume unit.
 /// </summary>
 public enum VolumeUnit
 {
  /// <summary>
  /// cubic_meter is volume unit.
  /// </summary>
  cubicMeter,
  
  /// <summary>
  /// cubic_inch is volume unit.
  /// </summary>
  cubicInch,
  
  /// <summary>
  /// cubic_foot is volume unit.
  /// </summary>
  cubicFoot,
  
  /// <summary>
  /// cubic_yard is volume unit.
  /// </summary>
  cubicYard,
 } //end of VolumeUnit
}
