using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
 /// <summary>
 /// Class to hold solid shape information.
 /// </summary>
 [Serializable]
 [XmlType(TypeName = "Solid")]
 public class SolidModel
 {
  /// <summary>
  /// String to represent the solid name.
  /// </summary>
  [XmlAttribute(AttributeName = "name")]
  public string Name;
  
  /// <summary>
  /// Generic solid classification.
  /// </summary>
  [XmlAttribute(AttributeName = "Type")]
  public SolidType Type;
  
  /// <summary>
  /// <see href="http://msdn.microsoft.com/en-us/library/6sh2ey19.aspx">
  ///       <see langword="list" />
  ///     </see>
  /// of <see cref="ElementModel" /> objects describing the components of the solid barrier.
  /// </summary>
  [XmlElement("Element")]
  public List<ElementModel> Elements;
  
  ///<summary>
  /// Basic constructor creates and empty solid model.
  ///</summary>
  public SolidModel()
  {
   // The list starts empty so callers can add elements without a null check; XmlSerializer appends
   // each Element child to it, and with no Element children the list stays empty rather than null.
   Elements = new List<ElementModel>();
  }
 }
}
