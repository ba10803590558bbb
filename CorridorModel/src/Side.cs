namespace CorridorModel
{
 
 /// <summary>
 /// Relative position of the barrier face.
 /// </summary>
 public enum Side
 {
  /// <summary>
  /// Denotes both left and right sides.
  /// </summary>
  Both = 0,
  
  /// <summary>
  /// Denotes left sided side.
  /// </summary>
  Left = 1,
  
  ///<summary>
  /// Denotes right side.
  /// </summary>
  Right = 2
 }
}
