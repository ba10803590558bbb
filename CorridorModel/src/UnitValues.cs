namespace CorridorModel
{
 /// <summary>
 /// Collects different values used to label and define unit types.
 /// </summary>
 public enum UnitValues
 {
  /// <summary>
  /// Meter is length unit.
  /// </summary>
  meter,
  
  /// <summary>
  /// Square_meter is area unit.
  /// </summary>
  squareMeter,
  
  /// <summary>
  /// Cubic_meter is volme unit.
  /// </summary>
  cubicMeter,
  
  /// <summary>
  /// Decimals_degree is directional angle unit.
  /// </summary>
  decimal_degrees,
  
  /// <summary>
  /// Gradians is directional angle unit.
  /// </summary>
  grads,
  
  /// <summary>
  /// Radians is directional angle unit.
  /// </summary>
  radians,
  
  /// <summary>
  /// Millibars pressure unit.
  /// </summary>
  milliBars,
  
  /// <summary>
  /// Millimetery mercury pressure unit.
  /// </summary>
  mmHG,
  
  /// <summary>
  /// Inch mercury pressure unit.
  /// </summary>
  inchHG,
  
  /// <summary>
  /// Celsius temperature unit.
  /// </summary>
  celsius,
  
  /// <summary>
  /// Millimeter is length unit.
  /// </summary>
  milimeter,
  
  /// <summary>
  /// Centimeter is length unit.
  /// </summary>
  centimeter,
  
  /// <summary>
  /// Kilometer is length unit.
  /// </summary>
  kilometer,
  
  /// <summary>
  /// Foot is length unit.
  /// </summary>
  foot,
  
  /// <summary>
  /// Square_foot is area unit.
  /// </summary>
  squareFoot,
  
  /// <summary>
  /// Cubic_foot is volume unit.
  /// </summary>
  cubicFoot,
  
  /// <summary>
  /// Inch is length unit.
  /// </summary>
  inch,
  
  /// <summary>
  /// Mile is length unit.
  /// </summary>
  mile,
  
  /// <summary>
  /// US survey foot is length unit.
  /// </summary>
  USSurveyFoot,
  
  /// <summary>
  /// Yard is length unit.
  /// </summary>
  yard,
  
  /// <summary>
  /// Decimeter is length unit.
  /// </summary>
  decimeter,
 } //end of UnitValues
}
