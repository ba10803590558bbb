namespace CorridorModel
{
 /// <summary>
 /// Structure representing temperature unit.
 /// </summary>
 public enum TemperatureUnit
 {
  /// <summary>
  /// celsius is temperature unit.
  /// </summary>
  celsius,
  
  /// <summary>
  /// fahrenheit is temperature unit.
  /// </summary>
  fahrenheit,
 } //end of TemperatureUnit
}
