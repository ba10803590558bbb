/*
 * Base for descriptors that carry an Offset. A new instance gets a fresh Offset, and a copy gets
 * its own copy of the source's Offset or null. Scale passes the factor to the Offset alone.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("DescriptorWithOffset")]
    [XmlInclude(typeof(DeckDescriptor))]
    [XmlInclude(typeof(RoadDescriptor))]
    [XmlInclude(typeof(BarrierDescriptor))]
    public abstract class DescriptorWithOffset : Descriptor
    {
        public DescriptorWithOffset() : base()
        {
            Offset = new Offset();
        }

        public DescriptorWithOffset(DescriptorWithOffset source) : base()
        {
            if (source.Offset != null)
            {
                Offset = new Offset(source.Offset);
            }
            else
            {
                Offset = null;
            }
        }

        [XmlElement(nameof(Offset))]
        public Offset Offset { get; set; }

        public override void Scale(double scale)
        {
            Offset.Scale(scale);
        }
    }
}
