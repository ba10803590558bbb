/*
 * Cross-section and profile of a girder: heights at start, middle and end, upper and lower widths,
 * three thicknesses, a GirderType, and a GirderChangeability holding the height variation. Copying
 * builds a new GirderChangeability, so the two descriptors do not share its lists. Scale changes
 * only the eight dimensions and leaves Elevation as it is. Type is not set by the default
 * constructor and keeps its default enum value.
 */
namespace BrinoZa.Core
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "GirderShape")]
    public class GirderShapeDescriptor : Descriptor
    {
        #region Constructors
        public GirderShapeDescriptor()
        {
            StartHeigth = 1.5;
            EndHeigth = 1.5;
            MiddleHeight = 1.5;
            LowerWidth = 1;
            UpperWidth = 1;
            Thickness1 = .2;
            Thickness2 = .2;
            Thickness3 = .2;

            // The factor is MiddleHeight / StartHeigth = 1.5 / 1.5 = 1. Create uses the factor
            // only for Arched, so this Simple layout gets five height factors of 1 either way.
            Elevation = GirderChangeability.Create(GirderElevationType.Simple, MiddleHeight / StartHeigth);
        }

        /// <summary>
        /// Copies Type, then the nested Elevation, then the eight dimensions. A null Elevation
        /// stays null.
        /// </summary>
        public GirderShapeDescriptor(GirderShapeDescriptor source)
        {
            Type = source.Type;
            if (source.Elevation != null)
            {
                Elevation = new GirderChangeability(source.Elevation);
            }
            else
            {
                Elevation = null;
            }
            StartHeigth = source.StartHeigth;
            EndHeigth = source.EndHeigth;
            MiddleHeight = source.MiddleHeight;
            UpperWidth = source.UpperWidth;
            LowerWidth = source.LowerWidth;
            Thickness1 = source.Thickness1;
            Thickness2 = source.Thickness2;
            Thickness3 = source.Thickness3;
        }
        #endregion Constructors

        #region Properties
        [XmlAttribute]
        public GirderType Type
        {
            get;
            set;
        }

        [XmlElement("GirderChangeability")]
        public GirderChangeability Elevation
        {
            get;
            set;
        }

        [XmlAttribute]
        public double StartHeigth
        {
            get;
            set;
        }

        [XmlAttribute]
        public double EndHeigth
        {
            get;
            set;
        }

        [XmlAttribute]
        public double MiddleHeight
        {
            get;
            set;
        }

        [XmlAttribute]
        public double UpperWidth
        {
            get;
            set;
        }

        [XmlAttribute]
        public double LowerWidth
        {
            get;
            set;
        }

        [XmlAttribute]
        public double Thickness1
        {
            get;
            set;
        }

        [XmlAttribute]
        public double Thickness2
        {
            get;
            set;
        }

        [XmlAttribute]
        public double Thickness3
        {
            get;
            set;
        }
        #endregion Properties

        #region Methods
        public override Descriptor Clone()
        {
            return new GirderShapeDescriptor(this);
        }

        /// <summary>
        /// Elevation is not touched, so its StartConstLength and EndConstLenght keep their values
        /// when the girder is scaled.
        /// </summary>
        public override void Scale(double scale)
        {
            StartHeigth *= scale;
            EndHeigth *= scale;
            MiddleHeight *= scale;
            LowerWidth *= scale;
            UpperWidth *= scale;
            Thickness1 *= scale;
            Thickness2 *= scale;
            Thickness3 *= scale;
        }
        #endregion Methods
    }
}
