/*
 * Extends the bridge with corridor, baseline and region names, plus profile and code names, all
 * stored as string attributes. When no explicit name is set, Name is composed from the corridor,
 * baseline and region names. Serialize and Deserialize pass this type to the base helpers so these
 * extra attributes are written and read.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    public class CivilBridgeDescriptor : BridgeDescriptor
    {
        #region Constructors
        public CivilBridgeDescriptor() :
            base()
        {
        }

        /// <summary>
        /// The base copy runs first for the name and the structures, then the seven strings are
        /// copied.
        /// </summary>
        public CivilBridgeDescriptor(CivilBridgeDescriptor source) :
            base(source)
        {
            CorridorName = source.CorridorName;
            BaselineName = source.BaselineName;
            RegionName = source.RegionName;
            WayProfile = source.WayProfile;
            TerrainProfile = source.TerrainProfile;
            LeftCode = source.LeftCode;
            RightCode = source.RightCode;
        }
        #endregion Constructors

        #region Properties
        /// <summary>
        /// Example: with no name set, Corridor "A", Baseline "B" and a null Region, the getter
        /// returns "A B "; a null part becomes empty but its space remains. With all three null it
        /// returns null. The serializer reads this getter, so a composed name is written out and
        /// comes back as an explicit name.
        /// </summary>
        [XmlAttribute("Name")]
        public override string Name
        {
            get
            {
                if (_name != null)
                {
                    return _name;
                }
                if (CorridorName != null || BaselineName != null || RegionName != null)
                {
                    return CorridorName + " " + BaselineName + " " + RegionName;
                }
                return null;
            }
            set
            {
                _name = value;
            }
        }

        [XmlAttribute("Corridor")]
        public string CorridorName
        {
            get;
            set;
        }

        [XmlAttribute("Baseline")]
        public string BaselineName
        {
            get;
            set;
        }

        [XmlAttribute("Region")]
        public string RegionName
        {
            get;
            set;
        }

        [XmlAttribute("WayProfile")]
        public string WayProfile
        {
            get;
            set;
        }

        [XmlAttribute("TerrainProfile")]
        public string TerrainProfile
        {
            get;
            set;
        }

        [XmlAttribute("LeftCode")]
        public string LeftCode
        {
            get;
            set;
        }

        [XmlAttribute("RightCode")]
        public string RightCode
        {
            get;
            set;
        }
        #endregion Properties

        #region Methods
        public override Descriptor Clone()
        {
            return new CivilBridgeDescriptor(this);
        }

        public override string Serialize()
        {
            return Serialize(typeof(CivilBridgeDescriptor));
        }

        /// <summary>
        /// The new modifier hides the base static method. The return type is BridgeDescriptor, but
        /// the instance read is created as CivilBridgeDescriptor.
        /// </summary>
        public new static BridgeDescriptor Deserialize(string xml)
        {
            return BridgeDescriptor.Deserialize(xml, typeof(CivilBridgeDescriptor));
        }
        #endregion Methods
    }
}
