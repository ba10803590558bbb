/*
 * Road layer descriptor built on DescriptorWithOffset, holding a height, left, right and vertical
 * offsets, and a RoadType. Only Height gets a default (0.3); the offsets start at zero and the
 * type at its default enum value. Clone goes through the copy constructor, which runs the base
 * copy first.
 */
namespace BrinoZa.Core
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "Road")]
    public class RoadDescriptor : DescriptorWithOffset
    {
        #region Constructors
        public RoadDescriptor() : base()
        {
            Height = 0.3;
        }

        public RoadDescriptor(RoadDescriptor source) :
            base(source)
        {
            Height = source.Height;
            LeftOffset = source.LeftOffset;
            RightOffset = source.RightOffset;
            VerticalOffset = source.VerticalOffset;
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
        public double VerticalOffset
        {
            get;
            set;
        }

        [XmlAttribute]
        public RoadType Type
        {
            get;
            set;
        }
        #endregion Properties

        #region Methods
        public override Descriptor Clone()
        {
            return new RoadDescriptor(this);
        }

        /// <summary>
        /// VerticalOffset is scaled here, like the height and side offsets.
        /// </summary>
        public override void Scale(double scale)
        {
            // Example: scale 10 turns the default height of 0.3 into 3. The base part is scaled
            // last.
            Height *= scale;
            LeftOffset *= scale;
            RightOffset *= scale;
            VerticalOffset *= scale;
            base.Scale(scale);
        }
        #endregion Methods
    }
}
