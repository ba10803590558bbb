/*
 * Defines the contract shared by all descriptors, in-place scaling and cloning, and the pillar
 * descriptor that PierGeometry turns into pillar solids.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    /// <summary>
    /// Every descriptor must scale its lengths by a factor and produce an independent copy of
    /// itself; subclasses scale and copy their nested descriptors in turn.
    /// </summary>
    [XmlType("Descriptor")]
    [XmlInclude(typeof(DescriptorWithOffset))]
    public abstract class Descriptor
    {
        public abstract void Scale(double scale);

        public abstract Descriptor Clone();
    }

    [XmlType("Pillar")]
    public class PillarDescriptor : Descriptor
    {
        public PillarDescriptor() { }

        /// <summary>
        /// The foundation is copied into a new object, so source and copy stay independent; a null
        /// foundation stays null.
        /// </summary>
        public PillarDescriptor(PillarDescriptor source)
        {
            this.SectionPosition = source.SectionPosition;
            this.SectionType = source.SectionType;
            this.Thickness = source.Thickness;
            this.LeftWidth = source.LeftWidth;
            this.RightWidth = source.RightWidth;
            this.Radius = source.Radius;
            if (source.Foundation != null)
                this.Foundation = new FoundationDescriptor(source.Foundation);
            else
                this.Foundation = null;
        }

        public override Descriptor Clone()
        {
            return new PillarDescriptor(this);
        }

        /// <summary>
        /// [0.0, 1.0]
        /// </summary>
        [XmlAttribute]
        public double SectionPosition { get; set; }

        [XmlAttribute]
        public PillarSectionType SectionType { get; set; }

        [XmlAttribute]
        public double Thickness { get; set; }

        [XmlAttribute]
        public double LeftWidth { get; set; }

        [XmlAttribute]
        public double RightWidth { get; set; }

        [XmlAttribute]
        public double Radius { get; set; }

        [XmlElement]
        public FoundationDescriptor Foundation { get; set; }

        /// <summary>
        /// Scales every numeric property and then the foundation, if there is one; the section type
        /// is left as it is.
        /// </summary>
        public override void Scale(double scale)
        {
            this.SectionPosition *= scale;
            this.Thickness *= scale;
            this.LeftWidth *= scale;
            this.RightWidth *= scale;
            this.Radius *= scale;

            if (Foundation != null)
            {
                Foundation.Scale(scale);
            }
        }
    }
}
