/*
 * Adds pier-specific data to SupportDescriptor: the cap type, the cap thickness and the optional
 * chamfer sizes of an extended cap. Both classes deep-copy and scale their own values.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("Pier")]
    public class PierDescriptor : SupportDescriptor
    {
        /// <summary>
        /// Starts with an empty pillar list, so Pillars is not null on a new pier.
        /// </summary>
        public PierDescriptor()
        {
            Pillars = new List<PillarDescriptor>();
        }

        public PierDescriptor(PierDescriptor source)
            : base(source)
        {
            Cap = source.Cap;
            // The extended cap is copied into a new object, so the clone and the source do not
            // share it; a null one stays null.
            if (source.ExtendedCap != null)
            {
                this.ExtendedCap = new ExtendedCapDescriptor(source.ExtendedCap);
            }
            else
            {
                this.ExtendedCap = null;
            }
            Thickness = source.Thickness;
        }

        public override Descriptor Clone()
        {
            return new PierDescriptor(this);
        }

        [XmlAttribute]
        public CapType Cap { get; set; }

        [XmlElement]
        public ExtendedCapDescriptor ExtendedCap { get; set; }

        [XmlAttribute]
        public double Thickness { get; set; }

        /// <summary>
        /// Base lengths are scaled first, then the thickness and, when present, the extended cap.
        /// Cap is a type, not a length, so it is not scaled.
        /// </summary>
        public override void Scale(double scale)
        {
            base.Scale(scale);
            Thickness *= scale;

            if (ExtendedCap != null)
            {
                ExtendedCap.Scale(scale);
            }
        }
    }

    /// <summary>
    /// Chamfer widths and heights of a cap. PierGeometry reads the upper pair directly when it
    /// builds a hammerhead cap, so this object must be present for that cap type.
    /// </summary>
    [XmlType("ExtendedCap")]
    public class ExtendedCapDescriptor : Descriptor
    {
        public ExtendedCapDescriptor() { }

        public ExtendedCapDescriptor(ExtendedCapDescriptor source)
        {
            this.UpperChampferWidth = source.UpperChampferWidth;
            this.LowerChampferWidth = source.LowerChampferWidth;
            this.UpperChampferHeight = source.UpperChampferHeight;
            this.LowerChampferHeight = source.LowerChampferHeight;
        }

        public override Descriptor Clone()
        {
            return new ExtendedCapDescriptor(this);
        }

        [XmlAttribute]
        public double UpperChampferWidth { get; set; }

        [XmlAttribute]
        public double LowerChampferWidth { get; set; }

        [XmlAttribute]
        public double UpperChampferHeight { get; set; }

        [XmlAttribute]
        public double LowerChampferHeight { get; set; }

        /// <summary>
        /// Multiplies all four chamfer sizes by the same factor.
        /// </summary>
        public override void Scale(double scale)
        {
            UpperChampferHeight *= scale;
            UpperChampferWidth *= scale;
            LowerChampferHeight *= scale;
            LowerChampferWidth *= scale;
        }
    }
}
