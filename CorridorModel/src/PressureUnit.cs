namespace CorridorModel
{
 /// <summary>
 /// Pressure unit
 /// </summary>
 public enum PressureUnit
 {
  /// <summary>
  /// milli_bar is pressure unit.
  /// </summary>
  milliBars,
  
  /// <summary>
  /// millimeter_mercury is pressure unit.
  /// </summary>
  mmHG,
  
  ///<summary>
  /// inch_mercury is pressure unit.
  /// </summary>
  inchHG
 } //end of PressureUnit
}
