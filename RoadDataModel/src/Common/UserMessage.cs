/*
 * Holds the user-facing message type, its typed parameters and the point types used across the
 * model. UserMessage keeps a text and an array of MessageParam, each a value tagged with a
 * ParamType. SpaceXYZ extends TemporaryXYZ, which carries X, Y and a nullable Z, with a name,
 * code, id, length and links to the horizontal and vertical segments. UserMessage, SpaceXYZ and
 * TemporaryXYZ all serialize by handing themselves and their own type to SerializationHelper.
 * SpaceXYZ runs the base step first, so the coordinate level and then its own members are handled
 * in turn.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using RoadDataModel.Serialization;

namespace RoadDataModel.Common
{
    /// <summary>
    /// Message for the user with its parameters
    /// </summary>
    [Serializable]
    public class UserMessage : ISerializable
    {
        #region Fields

        [SerializedName("m_message")]
        private string m_message;

        [SerializedName("m_parameters")]
        private MessageParam[] m_parameters;
        #endregion

        #region Constructors and Defaults

        /// <summary>
        /// Fields are filled by SerializationHelper from the stored data, not by the defaults the
        /// other constructors set.
        /// </summary>
        public UserMessage(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(UserMessage), info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(UserMessage), info, context);
        }

        #endregion

        /// <summary>
        /// Text of the message
        /// </summary>
        public string Message
        {
            get { return m_message; }
            set { m_message = value; }
        }

        /// <summary>
        /// Parameters of the message
        /// </summary>
        public object[] Parameters
        {
            // The MessageParam array is returned as object[] through array covariance, and it is
            // the same instance the message holds. Storing an element that is not a MessageParam
            // throws ArrayTypeMismatchException.
            get { return m_parameters; }
        }

        /// <summary>
        /// Creates a new message for the user
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="parameters">Parameters of the message</param>
        public UserMessage(string message, params MessageParam[] parameters)
        {
            // The params array is stored as given, so an explicit null argument leaves
            // m_parameters null.
            this.m_message = message;
            this.m_parameters = parameters;
        }


        /// <summary>
        /// A call with only a string binds to this overload rather than the params one, because
        /// normal-form applicability is preferred over expanded form; it gets an empty, non-null
        /// parameter array.
        /// </summary>
        public UserMessage(string message)
        {
            this.m_message = message;
            this.m_parameters = new MessageParam[0];
        }
    }

    /// <summary>
    /// Message Param
    /// </summary>
    [Serializable]
    public class MessageParam
    {

        #region Fields

        [SerializedName("m_value")]
        private object m_value;

        [SerializedName("m_paramType")]
        private ParamType m_paramType;

        #endregion

        public enum ParamType
        {
            Length,
            Angle,
            String,
            Station
        }

        /// <summary>
        /// Use this overload when the value's kind differs from what the single-argument
        /// constructors assume, for example a double that is an angle or a station.
        /// </summary>
        public MessageParam(object value, ParamType type)
        {
            this.m_value = value;
            this.m_paramType = type;
        }

        public MessageParam(string value)
        {
            this.m_value = value;
            this.m_paramType = ParamType.String;
        }

        /// <summary>
        /// Any lone numeric value becomes a Length parameter; an int argument also converts to
        /// double and lands here.
        /// </summary>
        public MessageParam(double value)
        {
            this.m_value = value;
            this.m_paramType = ParamType.Length;
        }



        /// <summary>
        /// Value of the parameter
        /// </summary>
        public object Value
        {
            get
            {
                return m_value;
            }
        }

        /// <summary>
        /// Type of the input paramter
        /// </summary>
        public ParamType Type
        {
            get
            {
                return this.m_paramType;
            }
        }
    }

    /// <summary>
    /// Structure of a named point with X,Y,Z parameters
    /// </summary>
    [Serializable]
    public class SpaceXYZ : TemporaryXYZ, ISerializable
    {
        public enum PointCodeEnum
        {
            PI,
            cl,
            MON,
            AlignmentChange,
            ProfileChange,
            BothAlignAndProfileChange,
            SurfacePoint
        }

        /// <summary>
        /// The base constructor runs first and restores the coordinates, then the SpaceXYZ-level
        /// members are restored.
        /// </summary>
        public SpaceXYZ(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(SpaceXYZ), info, context);
        }

        /// <summary>
        /// The base call writes X, Y and Z before the point's own metadata is added to the same
        /// SerializationInfo.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // called on serialization
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(SpaceXYZ), info, context);
        }

        /// <summary>
        /// 
        /// Gets the name of the point.
        /// 
        /// </summary>
        /// 
        /// <value>The name of the point.</value>
        [SerializedName("Name")]
        public string Name { get; set; }

        /// <summary>
        /// gets content of the point code - PT | CL | MON | CSC | PRC | CPMC | SURF
        /// 
        /// </summary>
        /// 
        /// <value>The code.</value>
        [SerializedName("Code")]
        public PointCodeEnum Code { get; set; }

        /// <summary>
        /// ID of the chainage point in the chainage list
        /// 
        /// </summary>
        /// 
        /// <value>The id.</value>
        [SerializedName("Id")]
        public int Id { get; set; }

        /// <summary>
        /// value of the length (for this element between starting point of all elements)
        /// </summary>
        [SerializedName("Length")]
        public double Length { get; set; }


        /// <summary>
        /// value of the horizontal alignment part connected with this point
        /// </summary>
        [SerializedName("HorizontalSegment")]
        public Curves.Horizontal.IHorizontalElement HorizontalSegment { get; set; }

        /// <summary>
        /// value of the vertical alignment part connected with this point
        /// </summary>
        [SerializedName("VerticalSegment")]
        public Curves.Vertical.IVerticalElement VerticalSegment { get; set; }


        /// <summary>
        /// Copies coordinates and all metadata into a new point, but the segment references are
        /// shared, not cloned. GeomUtility builds most of its results from Clone, so those results
        /// keep the source point's name, code and segments.
        /// </summary>
        public SpaceXYZ Clone()
        {
            SpaceXYZ newPoint = new SpaceXYZ();
            newPoint.X = this.X;
            newPoint.Y = this.Y;
            newPoint.Z = this.Z;
            newPoint.Name = this.Name;
            newPoint.Length = this.Length;
            newPoint.Id = this.Id;
            newPoint.Code = this.Code;
            newPoint.HorizontalSegment = this.HorizontalSegment;
            newPoint.VerticalSegment = this.VerticalSegment;
            return newPoint;
        }

        public SpaceXYZ(double x, double y, double? z)
            : base(x, y, z)
        {
        }

        /// <summary>
        /// Leaves Z null, which the equality checks and GeomUtility treat as a 2D point.
        /// </summary>
        public SpaceXYZ(double x, double y)
            : base(x, y, null)
        {
        }

        public SpaceXYZ()
            : base()
        {
        }

        /// <summary>
        /// Takes only the coordinates; name, code, id, length and segments keep their defaults.
        /// </summary>
        public SpaceXYZ(Topography.TopographyPoint topoPoint)
            : base(topoPoint.X, topoPoint.Y, topoPoint.Z)
        {
        }

        public override string ToString()
        {
            // A null Z concatenates as an empty string, so a 2D point named A prints as "A{1, 2,
            // }".
            return string.Concat(this.Name, "{", this.X, ", ", this.Y, ", ", this.Z, "}");
        }

        public string HorizontalPartName
        {
            get
            {
                // With no linked segment the name is empty, never null.
                if (this.HorizontalSegment != null)
                {
                    return this.HorizontalSegment.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public string VerticalPartName
        {
            get
            {
                if (this.VerticalSegment != null)
                {
                    return this.VerticalSegment.ToString();
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        public bool Equal2D(SpaceXYZ otherPoint)
        {
            // Each axis is tested separately with a strict less-than, so the match region is a
            // square, not a circle. With tolerance d, offsets of 0.9d in both X and Y still count
            // as equal, although the distance is about 1.27d.
            return (Math.Abs(this.X - otherPoint.X) < Constants.DeltaInDoubleComparsion
                && Math.Abs(this.Y - otherPoint.Y) < Constants.DeltaInDoubleComparsion);
        }

        public bool Equal3D(SpaceXYZ otherPoint)
        {
            var equal2d = this.Equal2D(otherPoint);
            // Z is compared only when both points have one, so a 3D point and a 2D point with
            // matching X and Y are equal.
            if (this.Z.HasValue)
            {
                if (otherPoint.Z.HasValue)
                {
                    equal2d = equal2d && Math.Abs(this.Z.Value - otherPoint.Z.Value) < Constants.DeltaInDoubleComparsion;
                }
            }
            return equal2d;
        }

        public override void Transform(GeometryTransformations transformation)
        {
            // The base step hands the coordinates to the transformation, then Length is multiplied
            // by its ScaleFactor. With a factor of 2, a length of 150 becomes 300.
            base.Transform(transformation);

            this.Length *= transformation.ScaleFactor;
        }

        /// <summary>
        /// Builds a bare point from the coordinates only, so name, code and segments are not
        /// carried over as they are by Clone. A null Z stays null through lifted arithmetic.
        /// </summary>
        public static SpaceXYZ operator *(SpaceXYZ l, double r)
        {
            return new SpaceXYZ(
                l.X * r,
                l.Y * r,
                l.Z * r);
        }

        public static SpaceXYZ operator /(SpaceXYZ l, double r)
        {
            // Dividing by zero follows double rules and yields infinity or NaN rather than
            // throwing.
            return new SpaceXYZ(
                l.X / r,
                l.Y / r,
                l.Z / r);
        }
    }

    /// <summary>
    /// Structure of X,Y,Z parametters
    /// </summary>
    [Serializable]
    public class TemporaryXYZ : ISerializable
    {
        public TemporaryXYZ(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(TemporaryXYZ), info, context);
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(TemporaryXYZ), info, context);
        }

        /// <summary>
        /// Gets the X.
        /// 
        /// </summary>
        /// 
        /// <value>The X.</value>
        [SerializedName("X")]
        public double X { get; set; }

        /// <summary>
        /// Gets the Y.
        /// 
        /// </summary>
        /// 
        /// <value>The Y.</value>
        [SerializedName("Y")]
        public double Y { get; set; }

        /// <summary>
        /// Gets the Z.
        /// 
        /// </summary>
        /// 
        /// <value>The Z.</value>
        [SerializedName("Z")]
        public double? Z { get; set; }

        /// <summary>
        /// Creates a new instance of the TemporaryXYZ class.
        /// 
        /// </summary>
        public TemporaryXYZ()
        {
            // The default instance is the origin with no Z, that is, a 2D point.
            this.X = 0.0;
            this.Y = 0.0;
            this.Z = null;
        }

        /// <summary>
        /// Creates a new instance of the TemporaryXYZ class.
        /// 
        /// </summary>
        /// <param name="x">The x.</param>
        /// <param name="y">The y.</param>
        /// <param name="z">The z.</param>
        public TemporaryXYZ(double x, double y, double? z)
        {
            this.X = x;
            this.Y = y;
            this.Z = z;
        }

        public static TemporaryXYZ operator *(TemporaryXYZ l, double r)
        {
            return new TemporaryXYZ(
                l.X * r,
                l.Y * r,
                l.Z * r);
        }

        public static TemporaryXYZ operator /(TemporaryXYZ l, double r)
        {
            return new TemporaryXYZ(
                l.X / r,
                l.Y / r,
                l.Z / r);
        }

        public static TemporaryXYZ operator +(TemporaryXYZ l, TemporaryXYZ r)
        {
            // When the left Z exists, a missing right Z counts as 0; when the left Z is missing,
            // the right Z is taken as is. So (1,2,null)+(3,4,5) gives (4,6,5), (1,2,5)+(3,4,null)
            // gives (4,6,5), and two null Zs stay null. Adding two SpaceXYZ values uses this
            // operator and returns a plain TemporaryXYZ.
            return new TemporaryXYZ(
                l.X + r.X,
                l.Y + r.Y,
                l.Z.HasValue ? l.Z + (r.Z ?? 0) : r.Z);
        }

        public static TemporaryXYZ operator -(TemporaryXYZ l, TemporaryXYZ r)
        {
            // A missing left Z gives the negated right Z, so (1,2,null)-(0,0,3) has Z -3, while
            // (1,2,4)-(0,0,null) keeps Z 4.
            return new TemporaryXYZ(
                l.X - r.X,
                l.Y - r.Y,
                l.Z.HasValue ? l.Z - (r.Z ?? 0) : -r.Z);
        }

        public static TemporaryXYZ operator -(TemporaryXYZ p1)
        {
            // A null operand yields null instead of a new instance.
            if (p1 == null) return null;

            return new TemporaryXYZ()
            {
                X = -p1.X,
                Y = -p1.Y,
                Z = p1.Z == null ? null : (double?)-p1.Z,
            };
        }

        public virtual void Transform(GeometryTransformations transformation)
        {
            // Virtual so that a subclass can run this coordinate step and then adjust its own
            // members, as SpaceXYZ does with Length.
            transformation.Transform(this);
        }
    }
}
