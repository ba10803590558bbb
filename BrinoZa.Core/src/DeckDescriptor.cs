/*
 * Deck section descriptor built on DescriptorWithOffset, holding a height, left and right offsets
 * and a DeckType. Copying and scaling handle these four members and then defer to the base class
 * for its own data.
 */
namespace BrinoZa.Core
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "Deck")]
    public class DeckDescriptor : DescriptorWithOffset
    {
        #region Constructors
        public DeckDescriptor() :
            base()
        {
            // Defaults: height 2, one unit of offset on each side, and the variable deck type.
            Height = 2;
            LeftOffset = 1;
            RightOffset = 1;
            Type = DeckType.Variable;
        }

        public DeckDescriptor(DeckDescriptor source) :
            base(source)
        {
            Height = source.Height;
            LeftOffset = source.LeftOffset;
            RightOffset = source.RightOffset;
            Type = source.Type;
        }
        #endregion Constructors

        #region Properties
        [XmlAttribute]
        public double Height
        {
            get;
            set;
        }

        [XmlAttribute]
        public double LeftOffset
        {
            get;
            set;
        }

        [XmlAttribute]
        public double RightOffset
        {
            get;
            set;
        }

        [XmlAttribute]
        public DeckType Type
        {
            get;
            set;
        }
        #endregion Properties

        #region Methods
        public override Descriptor Clone()
        {
            return new DeckDescriptor(this);
        }

        /// <summary>
        /// Scales the three lengths and leaves the type unchanged, then lets the base class scale
        /// its data.
        /// </summary>
        public override void Scale(double scale)
        {
            Height *= scale;
            LeftOffset *= scale;
            RightOffset *= scale;
            base.Scale(scale);
        }
        #endregion Methods
    }
}
