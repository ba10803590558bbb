/*
 * Carries one design-speed record as XML attributes for XmlSerializer: a start station, a speed
 * value, an integer speed number and a free-text comment.
 */
using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable]
    [XmlType("DesignSpeed")]
    public class DesignSpeed
    {
        [XmlAttribute("staStart")]
        public double staStart { get; set; }

        [XmlAttribute("speed")]
        public double speed { get; set; }
        
        [XmlAttribute("speedNumber")]
        public int speedNumber { get; set; }

        [XmlAttribute("comment")]
        public string comment { get; set; }
    }
}
