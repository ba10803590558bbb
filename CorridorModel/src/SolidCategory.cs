using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// One category of the cross-sectional structures of a solid region.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "SolidCategory")]
    public class SolidCategory
    {
    }
}
