using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// Base class of the shape descriptions of a solid (a loft shape is one).
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Shape")]
    public class ShapeModel
    {
    }
}
