using System.Xml.Serialization;

namespace CorridorModel
{
 /// <summary>
 /// Class to hold loft shape information.
 /// </summary>
 [XmlType(TypeName = "LoftShape")]
 public class LoftShapeModel : ShapeModel
 {
  /// <summary>
  /// A <see langword="double"/> representing the
  /// depth of the loft shape.
  /// </summary>
  [XmlAttribute(AttributeName = "depth")]
  public double Depth;
  
  ///<summary>Empty parameterless constructor.</summary>
  public LoftShapeModel()
  {
   
  }
 }
}
