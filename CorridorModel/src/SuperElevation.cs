using CorridorModel.Interfaces;

using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// This element represents the superelevation program and station range where it is active.
    /// </summary>
    [System.Serializable, XmlType("Superelevation")]
    public class SuperElevation 
    {
        /// <summary>
        /// Stations are plain doubles, and nothing here checks that the start is at or before the
        /// end.
        /// </summary>
        [XmlAttribute("staStart")]
        public double StartStation { get; set; }
        [XmlAttribute("staEnd")]
        public double EndStation { get; set; }
    }
}
