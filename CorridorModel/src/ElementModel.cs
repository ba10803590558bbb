using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// One component of a solid model.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "Element")]
    public class ElementModel
    {
    }
}
