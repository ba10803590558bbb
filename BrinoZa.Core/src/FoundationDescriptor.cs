/*
 * Describes a foundation block by front and back thickness, height and the width to each side,
 * stored as XML attributes. The copy constructor copies all five values and Scale multiplies all
 * five, so scaling a clone leaves the source as it is.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("Foundation")]
    public class FoundationDescriptor : Descriptor
    {
        public FoundationDescriptor() : base() { }

        /// <summary>
        /// Only the five sizes are copied; the base part is built fresh.
        /// </summary>
        public FoundationDescriptor(FoundationDescriptor source) : base()
        {
            FrontThickness = source.FrontThickness;
            BackThickness = source.BackThickness;
            Height = source.Height;
            LeftWidth = source.LeftWidth;
            RightWidth = source.RightWidth;
        }

        public override Descriptor Clone()
        {
            return new FoundationDescriptor(this);
        }

        [XmlAttribute]
        public double FrontThickness { get; set; }
        [XmlAttribute]
        public double BackThickness { get; set; }
        [XmlAttribute]
        public double Height { get; set; }
        [XmlAttribute]
        public double LeftWidth { get; set; }
        [XmlAttribute]
        public double RightWidth { get; set; }

        public override void Scale(double scale)
        {
            FrontThickness *= scale;
            BackThickness *= scale;
            Height *= scale;
            LeftWidth *= scale;
            RightWidth *= scale;
        }
    }
}
