using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
 /// <summary>
 /// Class representing a solid barrier cross-sectional structures.
 /// </summary>
 [Serializable]
 [XmlType(TypeName = "Structures")]
 public class Structures
 {
  /// <summary>
  /// A <see langword="string"/> representing a solid region name.
  /// </summary>
  [XmlAttribute(AttributeName = "name")]
  public string Name;
  
  /// <summary>
  /// A <see href="https://msdn.microsoft.com/en-us/library/6sh2ey19.aspx">
  /// <see langword="List"/>
  /// </see> of
  /// <see cref="SolidCategory"/>
  /// objects representing solid barrier cross-sectional structures.
  /// </summary> 
  [XmlElement("SolidCategory")]
  public List<SolidCategory> SolidCategories
  { get; set; }
  
  /// <summary>
  /// XmlSerializer needs a public parameterless constructor to rebuild this type from XML.
  /// </summary>
  public Structures()
  {
   // Starts empty so a document with no SolidCategory elements still yields a usable, non-null
   // list.
   SolidCategories = new List<SolidCategory>();
  }
 }
}
