namespace CorridorModel
{
 ///<summary>
 /// Type of solid represents solid type information.
 ///</summary>
 public enum SolidType
 {
  ///<summary>
  /// Solid type user defined
  ///</summary>
  Custom
 } //enum SolidType
 
}
