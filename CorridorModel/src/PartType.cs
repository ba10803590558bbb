using System.Xml.Serialization;

namespace CorridorModel
{
 ///<summary>
 /// Defines the type of a part.
 ///</summary>
 [XmlType(TypeName = "PartType")]
 public enum PartType
 {
  ///<summary>The element is a shape.</summary>
  Shape,
  
  ///<summary>The element is a link.</summary>
  Link
 } //enum PartType
}
