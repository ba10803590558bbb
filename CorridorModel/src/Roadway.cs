/*
 * Represents a roadway as XML attributes plus a list of design speeds, and links Alignment objects
 * to it. Each linked alignment is recorded twice, by ID in AlignmentIDs and by name in
 * AlignmentRefs, and its Roadway back-reference is set or cleared at the same time. LandXml is
 * left out of serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable()]
    [XmlType("Roadway")]
    public class Roadway
    {
        public Roadway()
        {
            Speeds = new List<DesignSpeed>();
        }

        [XmlAttribute("CorridorID")]
        public string CorridorID { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("description")]
        public string Description { get; set; }

        [XmlAttribute("staStart")]
        public double StationStart { get; set; }

        [XmlAttribute("staEnd")]
        public double StationEnd { get; set; }

        [XmlAttribute("surfaceRefs")]
        public string SurfaceRefs { get; set; }

        [XmlAttribute("alignmentRefs")]
        public string AlignmentRefs { get; set; }

        [XmlAttribute("aIDs")]
        public string AlignmentIDs { get; set; }

        [XmlArray("Speeds")]
        public List<DesignSpeed> Speeds { get; set; }

        [XmlIgnore]
        public Model LandXml { get; internal set; }

        /// <summary>
        /// IDs are appended with no separator, so IDs "a1" then "b2" give "a1b2". A name gets a
        /// leading space only when AlignmentRefs already has text, so "Main" then "Ramp" give "Main
        /// Ramp".
        /// </summary>
        public void AddAlignment(Alignment alignment)
        {
            AlignmentIDs += alignment.ID;
            AlignmentRefs += (string.IsNullOrWhiteSpace(AlignmentRefs) ? string.Empty : " ") + alignment.Name;
            alignment.Roadway = this;
        }

        public void RemoveAlignment(Alignment alignment)
        {
            AlignmentIDs = AlignmentIDs.Replace(alignment.ID, string.Empty);
            // A name at the start is removed bare, and any other name is removed with its leading
            // space, so removing "Ramp" from "Main Ramp" leaves "Main".
            AlignmentRefs = AlignmentRefs.Replace(AlignmentRefs.StartsWith(alignment.Name) ? alignment.Name : " " + alignment.Name, string.Empty);
            alignment.Roadway = null;
        }

        /// <summary>
        /// Points every alignment in LandXml at this roadway without changing AlignmentIDs or
        /// AlignmentRefs. LandXml must be assigned first, because it is dereferenced directly.
        /// </summary>
        public void ConnectAlignments()
        {
            foreach (var alignment in LandXml.Alignments)
            {
                alignment.Roadway = this;
            }
        }
    }
}
