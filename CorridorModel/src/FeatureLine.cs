/*
 * Holds an XML-serializable feature line: a type, a name, two colour attributes and an ordered
 * list of points. Each point is a TextPoint2D with an extra break flag.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable]
    [XmlType("FeatureLine")]
    public class FeatureLine
    {
        public FeatureLine()
        {
            // With the list created here, new and deserialized instances never have a null Points
            // list. XmlSerializer adds each "Point" element to this list.
            Points = new List<FeatureLinePoint>();
        }

        [XmlAttribute("type")]
        public LineType Type { get; set; }

        [XmlAttribute("name")]
        public string CodeName { get; set; }

        [XmlElement("Point")]
        public List<FeatureLinePoint> Points { get; set; }

        [XmlAttribute("colorARGB")]
        public int ColorARGB { get; set; }

        [XmlAttribute("colorIndex")]
        public short ColorIndex { get; set; }
     }

    [Serializable]
    [XmlType("FLPoint")]
    public class FeatureLinePoint : TextPoint2D
    {
        public FeatureLinePoint()
        {
            IsBreak = false;
        }

        /// <summary>
        /// Passes source to the TextPoint2D copy constructor, then copies the break flag.
        /// </summary>
        public FeatureLinePoint(FeatureLinePoint source)
            : base(source)
        {
            IsBreak = source.IsBreak;
        }

        [XmlAttribute("isBreak")]
        public bool IsBreak { get; set; }
    }
}
