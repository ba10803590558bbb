/*
 * A three-number text point that adds an id attribute, written as P.
 */
using System.Xml.Serialization;

namespace CorridorModel
{
    [System.Serializable]
    [XmlType("P")]
    public class Point : TextPoint3D
    {
        [XmlAttribute("id")]
        public string Id { get; set; }
    }
}
