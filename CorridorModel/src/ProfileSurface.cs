/*
 * Serializable profile surface with name and state attributes; its 2D point list stays the raw
 * PntList2D element text and is not parsed here.
 */
using System;
using System.Xml;
using System.Xml.Serialization;


namespace CorridorModel
{
	[Serializable()]
	[XmlType("ProfSurf")]
    public class ProfileSurface
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("state")]
        public string State { get; set; }

        [XmlElement("PntList2D")]
        public string PointsList2D { get; set; }
    }
}
