/*
 * Describes a surface by name and description attributes plus nested SourceData and Definition
 * elements, the latter holding its points, faces, elevations and areas.
 */
using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable()]
    [XmlType("Surface")]
    public class Surface
    {

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("desc")]
        public string Description { get; set; }

        [XmlElement("SourceData")]
        public SourceData SourceData { get; set; }

        [XmlElement("Definition")]
        public Definition Definition { get; set; }

    }
}
