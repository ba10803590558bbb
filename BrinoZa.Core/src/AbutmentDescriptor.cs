/*
 * Adds abutment wall thicknesses and optional wing walls to the support description. Copying and
 * scaling both go down into the wing walls when they are set. An abutment without wings stays
 * without them.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("Abutment")]
    public class AbutmentDescriptor : SupportDescriptor
    {
        public AbutmentDescriptor() : base() { }

        public AbutmentDescriptor(AbutmentDescriptor source) : base(source)
        {
            WallThickness = source.WallThickness;
            BackroundThickness = source.BackroundThickness;
            ForegroundThickness = source.ForegroundThickness;
            SideWallThickness = source.SideWallThickness;

            // Wings gets its own copy, so editing or scaling the clone leaves the source's wings
            // as they are.
            if (source.Wings != null)
            {
                Wings = new WingsDescriptor(source.Wings);
            }
            else
            {
                Wings = null;
            }
        }

        public override Descriptor Clone()
        {
            return new AbutmentDescriptor(this);
        }

        [XmlAttribute]
        public double WallThickness { get; set; }
        [XmlAttribute]
        public double BackroundThickness { get; set; }
        [XmlAttribute]
        public double ForegroundThickness { get; set; }
        [XmlAttribute]
        public double SideWallThickness { get; set; }

        [XmlElement]
        public WingsDescriptor Wings { get; set; }

        public override void Scale(double scale)
        {
            // The inherited support measures are scaled first, then the four thicknesses and any
            // wings, all by the same factor.
            base.Scale(scale);
            WallThickness *= scale;
            BackroundThickness *= scale;
            ForegroundThickness *= scale;
            SideWallThickness *= scale;
            if (Wings != null)
            {
                Wings.Scale(scale);
            }
        }
    }
}
