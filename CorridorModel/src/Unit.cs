using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// The units of a model: the unit system chosen when the model is initialized and the unit
    /// codes of the drawing the corridors were read from.
    /// </summary>
    [Serializable]
    [XmlType("Unit")]
    public class Unit
    {
        [XmlAttribute("linearUnit")]
        public LinearUnit LinearUnit;

        [XmlAttribute("areaUnit")]
        public AreaUnit AreaUnit;

        [XmlAttribute("volumeUnit")]
        public VolumeUnit VolumeUnit;

        [XmlAttribute("acadAngularUnit")]
        public int AcadAngularUnit;

        [XmlAttribute("acadDirectionUnit")]
        public int AcadDirectionUnit;

        [XmlAttribute("acadLinearUnit")]
        public int AcadLinearUnit;

        [XmlAttribute("acadDiameterUnit")]
        public int AcadDiameterUnit;

        [XmlAttribute("acadAreaUnit")]
        public int AcadAreaUnit;

        [XmlAttribute("acadVolumeUnit")]
        public int AcadVolumeUnit;

        public Unit()
        {
        }

        /// <summary>
        /// A metric factor of 1 gives meters, square meters and cubic meters; any other value
        /// gives feet, square feet and cubic feet.
        /// </summary>
        public Unit(int metricFactor)
        {
            bool metric = metricFactor == 1;
            LinearUnit = metric ? LinearUnit.meter : LinearUnit.foot;
            AreaUnit = metric ? AreaUnit.squareMeter : AreaUnit.squareFoot;
            VolumeUnit = metric ? VolumeUnit.cubicMeter : VolumeUnit.cubicFoot;
        }
    }
}
