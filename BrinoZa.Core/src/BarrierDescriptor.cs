/*
 * Describes a road barrier's placement, shape and cross-section sizes as XML attributes, with
 * defaults, copying and uniform scaling. The default constructor picks a parapet shape and then
 * fills the shape-specific H and W parameters from that shape. The copy constructor serves Clone.
 * Scale multiplies every length before passing control to the base class.
 */
using System;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("Barrier")]
    public class BarrierDescriptor : DescriptorWithOffset
    {
        #region Constructors
        /// <summary>
        /// Defaults are in the model's length units: a barrier 1.0 wide and 2.2 high, set 0.2 off
        /// horizontally and vertically, with 0.2 at both ends of the inherited Offset.
        /// </summary>
        public BarrierDescriptor()
            : base()
        {
            Type = BarrierType.Perpendicular;
            ShapeType = BarrierShape.Parapet;
            Width = 1.0;
            Height = 2.2; 
            OffsetHorizontal = 0.2;
            OffsetVertical = 0.2;
            Offset.Start = 0.2;
            Offset.End = 0.2;
            // This call must stay after the ShapeType assignment, because the parameter defaults
            // are chosen by shape. With Parapet only H1 = 0.2, H2 = 0.3 and W1 = 0.5 are set, and
            // the other H and W values remain 0.
            InintializeDefaultParameters();
        }

        /// <summary>
        /// Copies every property declared in this class; values held by the base class are left to
        /// the base copy constructor.
        /// </summary>
        public BarrierDescriptor(BarrierDescriptor source)
            : base(source)
        {
            this.Position = source.Position;
            this.ShapeType = source.ShapeType;
            this.Type = source.Type;
            this.Width = source.Width;
            this.Height = source.Height;
            this.OffsetHorizontal = source.OffsetHorizontal;
            this.OffsetVertical = source.OffsetVertical;
            this.H1 = source.H1;
            this.H2 = source.H2;
            this.H3 = source.H3;
            this.H4 = source.H4;
            this.W1 = source.W1;
            this.W2 = source.W2;
            this.W3 = source.W3;
            this.W4 = source.W4;
        }

        /// <summary>
        /// Returns an independent copy built by the copy constructor, typed as the base Descriptor
        /// so callers can clone without knowing the concrete type.
        /// </summary>
        public override Descriptor Clone()
        {
            return new BarrierDescriptor(this);
        }

        /// <summary>
        /// Fills H1–H4 and W1–W4 according to the current ShapeType. A shape matched by no branch
        /// leaves them untouched, and any parameter a branch does not name keeps its previous
        /// value.
        /// </summary>
        private void InintializeDefaultParameters()
        {
            if (ShapeType ==  BarrierShape.F_Shape)
            {
                H1 = 0.1;
                H2 = 0.2;
                H3 = 0.1;
                H4 = 0.2;
                W1 = 0.2;
                W2 = 0.1;
                W3 = 0.1;
            }
            else if (ShapeType == BarrierShape.NewJersey)
            {
                H1 = 0.1;
                H2 = 0.3;
                H3 = 0.02;
                H4 = 0.02;
                W1 = 0.27;
                W2 = 0.1;
                W3 = 0.05;
                W4 = 0.05;
            }
            else if (ShapeType == BarrierShape.Parapet)
            {
                H1 = 0.2;
                H2 = 0.3;
                W1 = 0.5;
            }
        }
        #endregion

        #region Properies

        /// <summary>
        /// Barrier position
        /// </summary>
        [XmlAttribute]
        public BarrierPosition Position { get; set; }

        /// <summary>
        /// Barrier shape
        /// </summary>
        [XmlAttribute]
        public BarrierShape ShapeType { get; set; }

        /// <summary>
        /// Fence geometry type.
        /// </summary>
        [XmlAttribute]
        public BarrierType Type { get; set; }
        
        /// <summary>
        /// Ширина по низу.
        /// </summary>
        [XmlAttribute]
        public double Width { get; set; }
        
        /// <summary>
        /// Полная высота барьера.
        /// </summary>
        [XmlAttribute]
        public double Height { get; set; }

        /// <summary>
        /// Горизонтальный отступ барьера от бордюра
        /// </summary>
        [XmlAttribute]
        public double OffsetHorizontal { get; set; }

        /// <summary>
        /// Вертикальный отступ барьера от уровня проезжей части
        /// </summary>
        [XmlAttribute]
        public double OffsetVertical { get; set; }

        /// <summary>
        /// Геометрический параметр барьера
        /// </summary>
        [XmlAttribute]
        public double H1 { get; set; }

        /// <summary>
        /// Геометрический параметр барьера
        /// </summary>
        [XmlAttribute]
        public double H2 { get; set; }

        /// <summary>
        /// Геометрический параметр барьера
        /// </summary>
        [XmlAttribute]
        public double H3 { get; set; }

        /// <summary>
        /// Геометрический параметр барьера
        /// </summary>
        [XmlAttribute]
        public double H4 { get; set; }

        /// <summary>
        /// Геометрический параметр барьера
        /// </summary>
        [XmlAttribute]
        public double W1 { get; set; }

        /// <summary>
        /// Геометрический параметр барьера
        /// </summary>
        [XmlAttribute]
        public double W2 { get; set; }

        /// <summary>
        /// Геометрический параметр барьера
        /// </summary>
        [XmlAttribute]
        public double W3 { get; set; }

        /// <summary>
        /// Геометрический параметр барьера
        /// </summary>
        [XmlAttribute]
        public double W4 { get; set; }

        #endregion

        #region Methods
        private void SetDefaults(BarrierShape shape)
        {

        }
        /// <summary>
        /// Multiplies every length and offset by the same factor; for example, scale 1000 turns
        /// Height 2.2 into 2200. The enum properties Position, ShapeType and Type are not lengths
        /// and stay as they are.
        /// </summary>
        public override void Scale(double scale)
        {
            Width *= scale;
            Height *= scale;
            OffsetHorizontal *= scale;
            OffsetVertical *= scale;
            H1 *= scale;
            H2 *= scale;
            H3 *= scale;
            H4 *= scale;
            W1 *= scale;
            W2 *= scale;
            W3 *= scale;
            W4 *= scale;
            // Scaling of values held by the base class is left to the base implementation.
            base.Scale(scale);
        }
        #endregion

        /// <summary>
        /// Left or right placement of the barrier, stored in the Position attribute.
        /// </summary>
        public enum BarrierPosition
        {
            Left,
            Right
        }
    }
}
