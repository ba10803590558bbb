/*
 * Describes a line of bearings: its length, pier offset, left and right site offsets, girder
 * overhang and one nested BearingDescriptor. Copying and scaling both go down into that nested
 * descriptor, and both accept it being null.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType(TypeName = "BearingLine")]
    public class BearingLineDescriptor : Descriptor
    {
        #region Fields
        /// <summary>
        /// Backing fields for LeftSiteOffset and RightSiteOffset. They are protected, so subclasses
        /// can use them without going through the properties.
        /// </summary>
        protected double _leftOffset;
        protected double _rightOffset;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Length is not set here and stays 0, so a new line has zero length until a caller assigns
        /// one.
        /// </summary>
        public BearingLineDescriptor()
        {
            GirdersOverhang = 0.5;
            PierOffset = 0;
            LeftSiteOffset = 1;
            RightSiteOffset = 1;
            Bearings = new BearingDescriptor();
        }

        /// <summary>
        /// Bearings is copied with its own copy constructor, so scaling the clone leaves the
        /// source's bearing unchanged. A null Bearings stays null.
        /// </summary>
        public BearingLineDescriptor(BearingLineDescriptor source)
        {
            Length = source.Length;
            PierOffset = source.PierOffset;
            LeftSiteOffset = source.LeftSiteOffset;
            RightSiteOffset = source.RightSiteOffset;
            GirdersOverhang = source.GirdersOverhang;
            if (source.Bearings != null)
            {
                Bearings = new BearingDescriptor(source.Bearings);
            }
            else
            {
                Bearings = null;
            }
        }
        #endregion Constructors

        #region Properties
        [XmlAttribute]
        public double Length
        {
            get;
            set;
        }

        [XmlAttribute]
        public double PierOffset
        {
            get;
            set;
        }

        [XmlAttribute]
        public double LeftSiteOffset
        {
            get
            {
                return _leftOffset;
            }
            set
            {
                _leftOffset = value;
            }
        }

        [XmlAttribute]
        public double RightSiteOffset
        {
            get
            {
                return _rightOffset;
            }
            set
            {
                _rightOffset = value;
            }
        }

        [XmlAttribute]
        public double GirdersOverhang
        {
            get;
            set;
        }

        [XmlElement]
        public BearingDescriptor Bearings
        {
            get;
            set;
        }
        #endregion Properties

        #region Methods
        public override Descriptor Clone()
        {
            return new BearingLineDescriptor(this);
        }

        /// <summary>
        /// Scales the line's five lengths, then scales the nested bearing, if there is one, by the
        /// same factor.
        /// </summary>
        public override void Scale(double scale)
        {
            Length *= scale;
            PierOffset *= scale;
            LeftSiteOffset *= scale;
            RightSiteOffset *= scale;
            GirdersOverhang *= scale;
            if (Bearings != null)
            {
                Bearings.Scale(scale);
            }
        }
        #endregion Methods
    }
}
