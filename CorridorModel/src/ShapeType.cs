namespace CorridorModel
{
 /// <summary>
 /// Enumeration to catigorize shapes.
 /// </summary>
 public enum ShapeType
 {
  /// <summary>
  /// Prism shape.
  /// </summary>
  Prism,
  
  /// <summary>
  /// Pyramid shape.
  /// </summary>
  Pyramid
 }
}
