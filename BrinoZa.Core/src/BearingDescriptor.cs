/*
 * Holds the dimensions of a bearing and of its seat, each written to XML as an attribute of the
 * Bearing type. The parameterless constructor sets the defaults. The copy constructor copies every
 * property and is what Clone uses. Scale multiplies all ten double dimensions by one factor and
 * leaves the two circular flags as they are.
 */
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType(TypeName = "Bearing")]
    public class BearingDescriptor : Descriptor
    {
        #region Constructors
        /// <summary>
        /// The defaults give a unit bearing body with inner width and inner thickness of 0.8 and an
        /// outer height of 0.2. The seat is wider than the body at 1.3, and both circular flags
        /// stay false.
        /// </summary>
        public BearingDescriptor()
        {
            BearingWidth = 1;
            BearingThickness = 1;
            BearingHeight = 1;
            BearingInnerWidth = 0.8;
            BearingInnerThickness = 0.8;
            BearingOuterHeight = 0.2;

            BearingSeatMinimalHeight = 0.5;
            BearingSeatWidth = 1.3;
            BearingSeatFrontThickness = 0.65;
            BearingSeatBackThickness = 0.65;
        }

        /// <summary>
        /// Copies all twelve properties. They are all value types, so the copy shares no state with
        /// source. A null source throws NullReferenceException.
        /// </summary>
        public BearingDescriptor(BearingDescriptor source)
        {
            IsCircular = source.IsCircular;
            IsSeatCircular = source.IsSeatCircular;
            BearingWidth = source.BearingWidth;
            BearingThickness = source.BearingThickness;
            BearingHeight = source.BearingHeight;
            BearingInnerWidth = source.BearingInnerWidth;
            BearingInnerThickness = source.BearingInnerThickness;
            BearingOuterHeight = source.BearingOuterHeight;
            BearingSeatMinimalHeight = source.BearingSeatMinimalHeight;
            BearingSeatWidth = source.BearingSeatWidth;
            BearingSeatFrontThickness = source.BearingSeatFrontThickness;
            BearingSeatBackThickness = source.BearingSeatBackThickness;
        }
        #endregion Constructors

        #region Properties
        [XmlAttribute]
        public bool IsCircular
        {
            get;
            set;
        }

        [XmlAttribute]
        public bool IsSeatCircular
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingWidth
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingThickness
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingHeight
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingInnerWidth
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingInnerThickness
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingOuterHeight
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingSeatWidth
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingSeatMinimalHeight
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingSeatFrontThickness
        {
            get;
            set;
        }

        [XmlAttribute]
        public double BearingSeatBackThickness
        {
            get;
            set;
        }
        #endregion Properties

        #region Methods
        /// <summary>
        /// Returns a new, independent instance built through the copy constructor.
        /// </summary>
        public override Descriptor Clone()
        {
            return new BearingDescriptor(this);
        }

        /// <summary>
        /// Example: scale 2 turns the default seat width of 1.3 into 2.6. A zero or negative factor
        /// is applied as given.
        /// </summary>
        public override void Scale(double scale)
        {
            BearingWidth *= scale;
            BearingThickness *= scale;
            BearingHeight *= scale;
            BearingInnerWidth *= scale;
            BearingInnerThickness *= scale;
            BearingOuterHeight *= scale;
            BearingSeatWidth *= scale;
            BearingSeatMinimalHeight *= scale;
            BearingSeatFrontThickness *= scale;
            BearingSeatBackThickness *= scale;
        }
        #endregion Methods
    }
}
