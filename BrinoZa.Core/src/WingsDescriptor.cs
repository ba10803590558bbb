/*
 * Holds the two wing wall angles and the wing wall thickness, length, undercut height and bottom
 * offset of an abutment. The copy constructor copies all six values, so a clone can be changed
 * apart from its source.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("Wings")]
    public class WingsDescriptor : Descriptor
    {
        public WingsDescriptor() : base()
        {

        }

        public WingsDescriptor(WingsDescriptor source) : base()
        {
            LeftWingAngle = source.LeftWingAngle;
            RightWingAngle = source.RightWingAngle;
            WingwallThickness = source.WingwallThickness;
            WingwallLength = source.WingwallLength;
            WingwallUndercutHeight = source.WingwallUndercutHeight;
            WingwallBottomHeightOffset = source.WingwallBottomHeightOffset;
        }

        public override Descriptor Clone()
        {
            return new WingsDescriptor(this);
        }

        [XmlAttribute]
        public double LeftWingAngle { get; set; }
        [XmlAttribute]
        public double RightWingAngle { get; set; }
        [XmlAttribute]
        public double WingwallThickness { get; set; }
        [XmlAttribute]
        public double WingwallLength { get; set; }
        [XmlAttribute]
        public double WingwallUndercutHeight { get; set; }
        [XmlAttribute]
        public double WingwallBottomHeightOffset { get; set; }

        public override void Scale(double scale)
        {
            // Only the four lengths are scaled. The two angles serve as rotations in
            // AbutmentGeometry and do not change under a uniform scale.
            WingwallThickness *= scale;
            WingwallLength *= scale;
            WingwallUndercutHeight *= scale;
            WingwallBottomHeightOffset *= scale;
        }
    }
}
