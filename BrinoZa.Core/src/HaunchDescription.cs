/*
 * Haunch dimensions (minimum height, upper left and right widths, width and Hf) plus a HaunchType,
 * written to XML as the Haunch type. The default, copy and scale members follow the same pattern
 * as the other descriptors. Scale changes all five lengths and leaves the type unchanged.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType(TypeName = "Haunch")]
    public class HaunchDescription : Descriptor
    {
        /// <summary>
        /// Defaults: minimum height 1, upper widths of 3 on each side, width 4, Hf 0.3, and the
        /// simple-angle type.
        /// </summary>
        public HaunchDescription()
        {
            MinimumHeight = 1;
            UpperLeftWidth = 3;
            UpperRightWidth = 3;
            Width = 4;
            Hf = 0.3;
            Type = HaunchType.SimpleAngle;
        }

        public HaunchDescription(HaunchDescription source)
        {
            Type = source.Type;
            MinimumHeight = source.MinimumHeight;
            UpperLeftWidth = source.UpperLeftWidth;
            UpperRightWidth = source.UpperRightWidth;
            Width = source.Width;
            Hf = source.Hf;
        }

        [XmlAttribute]
        public double MinimumHeight
        {
            get;
            set;
        }

        [XmlAttribute]
        public double UpperLeftWidth
        {
            get;
            set;
        }

        [XmlAttribute]
        public double UpperRightWidth
        {
            get;
            set;
        }

        [XmlAttribute]
        public double Width
        {
            get;
            set;
        }

        [XmlAttribute]
        public double Hf
        {
            get;
            set;
        }

        [XmlAttribute]
        public HaunchType Type
        {
            get;
            set;
        }

        public override Descriptor Clone()
        {
            return new HaunchDescription(this);
        }

        public override void Scale(double scale)
        {
            MinimumHeight *= scale;
            UpperLeftWidth *= scale;
            UpperRightWidth *= scale;
            Width *= scale;
            Hf *= scale;
        }
    }
}
