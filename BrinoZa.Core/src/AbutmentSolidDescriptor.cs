/*
 * Carries the measures an abutment solid is built from. These are the thicknesses in front of and
 * behind the bent, the upper and lower levels, the wing size and height range, and the normal and
 * two edge directions. AbutmentGeometry fills one for the cap and one for the shelve.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("AbutmentSoild")]
    public class AbutmentSolidDescriptor : SolidDescriptor
    {
        [XmlAttribute]
        public double ForegroundThickness { get; set; }
        [XmlAttribute]
        public double BackgroundThickness { get; set; }
        [XmlAttribute]
        public double UpperLevel { get; set; }
        [XmlAttribute]
        public double LowerLevel { get; set; }
        [XmlAttribute]
        public double WingThickness { get; set; }
        [XmlAttribute]
        public double WingLength { get; set; }

        [XmlAttribute]
        public double WingStartLevel { get; set; }
        [XmlAttribute]
        public double WingEndLevel { get; set; }

        [XmlElement]
        public XYZ LeftEdge { get; set; }
        [XmlElement]
        public XYZ RightEdge { get; set; }
        [XmlElement]
        public XYZ Normal { get; set; }
    }
}
