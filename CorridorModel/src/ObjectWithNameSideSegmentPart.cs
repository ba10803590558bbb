/*
 * Adds an integer part number, serialized as XML attribute "p", to the base class and derives
 * display names from it; the copy constructor copies Part after the base copies its own fields.
 */
using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable,XmlType]
    public abstract class ObjectWithNameSideSegmentPart:ObjectWithNameSideSegment
    {
        public ObjectWithNameSideSegmentPart()
        {
        }

        public ObjectWithNameSideSegmentPart(ObjectWithNameSideSegmentPart reference):base(reference)
        {
            this.Part = reference.Part;
        }

        [XmlAttribute("p")]
        public int Part { get; set; }

        [XmlIgnore]
        public string NameSidePart => NameSide + (Part != 0 ? " p" + Part.ToString() : String.Empty);

        [XmlIgnore]
        public string NameSideSegmentPart => NameSideSegment + (Part != 0 ? " p" + Part.ToString() : string.Empty);
    }
}
