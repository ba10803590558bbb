/*
 * Describes a span's girder layout as XML attributes: girder count, start and end offsets,
 * spacing, and integer spacing and symmetry type codes. The girder outline template is stored as a
 * GirderShape child element. Clone goes through the copy constructor.
 */
using System;

using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("Span")]
    public class SpanDescriptor : Descriptor
    {
        public SpanDescriptor()
        {
            // A new span defaults to four girders and a fresh girder template.
            NumberOfGirders = 4;
            GirderTemplate = new GirderShapeDescriptor();
        }

        /// <summary>
        /// Copy ctor
        /// </summary>
        /// <param name="source"></param>
        public SpanDescriptor(SpanDescriptor source)
        {
            SpacingType = source.SpacingType;
            SymmetryType = source.SymmetryType;
            NumberOfGirders = source.NumberOfGirders;
            StartOffset = source.StartOffset;
            EndOffset = source.EndOffset;
            Spacing = source.Spacing;
            // The template is copied through its own copy constructor, so a clone never shares a
            // template with its source. A null template stays null.
            if (source.GirderTemplate != null)
            {
                GirderTemplate = new GirderShapeDescriptor(source.GirderTemplate);
            }
            else
            {
                GirderTemplate = null;
            }
        }

        public override Descriptor Clone()
        {
            return new SpanDescriptor(this);
        }
     
        [XmlAttribute]
        public int NumberOfGirders { get; set; }

        [XmlAttribute]
        public double StartOffset { get; set; }

        [XmlAttribute]
        public double EndOffset { get; set; }

        [XmlAttribute]
        public double Spacing { get; set; }

        [XmlAttribute]
        public int SpacingType { get; set; }

        [XmlAttribute]
        public int SymmetryType { get; set; }

        [XmlElement("GirderShape")]
        public GirderShapeDescriptor GirderTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Only the girder template is scaled; offsets and spacing stay as they are. With a null
        /// template this throws NullReferenceException.
        /// </summary>
        public override void Scale(double scale)
        {
            GirderTemplate.Scale(scale);
        }
    }
}
