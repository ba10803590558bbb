/*
 * Holds a named cross-section surface whose points stay as one unparsed string in the PntList2D
 * element.
 */
using CorridorModel.Interfaces;

using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// <para/> element in Lamd XML
    /// </summary>
    [System.Serializable, XmlType("CrossSectSurf")]
    public class SectionSurface
    {
        [XmlAttribute("name")]
        public string Name { get; set; }
        [XmlAttribute("desc")]
        public string Description { get; set; }
        [XmlElement("PntList2D")] // String<Pnt2dTyp>
        public string SurfacePoints { get; set; }
    }
}
