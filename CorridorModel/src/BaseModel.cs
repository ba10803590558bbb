/*
 * Holds a model's 3D vertices for XML serialization, each written as its own Vertex element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
 {
  
  [System.Serializable]
  [XmlType(TypeName = "BaseModel")]
  public class BaseModel
  {
    
    [XmlElement("Vertex")]
    public List<Point3D> Vertices;
    
    public BaseModel()
     {
       // Starts as an empty list rather than null, so vertices can be added right away.
       Vertices = new List<Point3D>();
     }
   }
 }
