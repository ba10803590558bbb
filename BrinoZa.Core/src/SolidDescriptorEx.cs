/*
 * Holds solid sizes as XML attributes of a "Solid" element: vertical offset, left and right
 * widths, height, thickness and a circular-section flag. The "SolidEx" subtype adds front and back
 * thicknesses, and XmlInclude lets members typed as SolidDescriptor serialize and deserialize that
 * subtype.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("Solid")]
    [XmlInclude(typeof(SolidDescriptorEx))]
    public class SolidDescriptor
    {
        [XmlAttribute]
        public bool SectionShapeCircular
        {
            get;
            set;
        }

        [XmlAttribute]
        public double VerticalOffset { get; set; }

        [XmlAttribute]
        public double LeftWidth { get; set; }

        [XmlAttribute]
        public double RightWidth { get; set; }

        [XmlAttribute]
        public double Height { get; set; }

        [XmlAttribute]
        public double Thickness { get; set; }
    }

    [XmlType("SolidEx")]
    public class SolidDescriptorEx :SolidDescriptor
    {
        [XmlAttribute]
        public double FrontThickness { get; set; }

        [XmlAttribute]
        public double BackThickness { get; set; }
    }
}
