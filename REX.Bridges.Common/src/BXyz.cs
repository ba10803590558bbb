using RoadDataModel.Common;
using RoadDataModel.Road;
using REX.Bridges.Common.Geometry;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Utilities;
using System;
using System.Drawing;
using System.Runtime.Serialization;

namespace REX.Bridges.Common
{
    /// <summary>
    /// Defines a structure for 3D spatial entities.
    /// </summary>
    [Serializable()]
    public struct BXyz : ISerializable
    {
        #region Fields

        /// <summary>
        /// Returns the zero vector.
        /// </summary>
        public readonly static BXyz Zero;

        /// <summary>
        /// This is the only mutable field. It is not serialized, compared or carried into
        /// conversions, and every constructor sets it to 0. Because this is a struct, setting it on
        /// a copy returned from a property or method does not change the original.
        /// </summary>
        private double _Station;
        private readonly double _Length;
        /// <summary>
        /// Held as Object because a struct cannot hold a field of its own type. Null means the
        /// value is already normalized or zero.
        /// </summary>
        private readonly Object _Normalized;
        private const String XName = "X";
        private readonly double _X;
        private const String YName = "Y";
        private readonly double _Y;
        private const String ZName = "Z";
        private readonly double _Z;
        /// <summary>
        /// Held as Object for the same reason as _Normalized. Null means Z is already 0 within
        /// tolerance.
        /// </summary>
        private readonly Object _Horizontal;

        #endregion

        #region Static Functions

        /// <summary>
        /// Returns the length of a point in space.
        /// </summary>
        /// <param name="x">The x coordinate</param>
        /// <param name="y">The y coordinate</param>
        /// <param name="z">The z coordinate</param>
        public static double GetLength(double x, double y, double z)
        {
            // Components are rounded before squaring and the root is rounded again. For example,
            // (3, 4, 0) gives 5 when the rounding leaves those inputs unchanged.
            x = BComparer.RoundLength(x);
            y = BComparer.RoundLength(y);
            z = BComparer.RoundLength(z);
            return BComparer.RoundLength(Math.Sqrt(x * x + y * y + z * z));
        }

        /// <summary>
        /// Returns the normalized value of a point in space.
        /// </summary>
        /// <param name="x">The x coordinate</param>
        /// <param name="y">The y coordinate</param>
        /// <param name="z">The z coordinate</param>
        public static BXyz GetNormalized(double x, double y, double z)
        {
            var length = GetLength(x, y, z);
            // A zero-length input would divide by zero, so it returns Zero, the default value with
            // all components 0. For example, (3, 4, 0) normalizes to (0.6, 0.8, 0).
            if (BComparer.EqualsLength(length, 0)) return Zero;
            return new BXyz(x / length, y / length, z / length, false);
        }

        #endregion

        #region Operators

        /// <summary>
        /// Returns a component ordered comparison.
        /// </summary>
        /// <param name="value">The left operand value</param>
        /// <param name="other">The right operand value</param>
        public static bool operator ==(BXyz value, BXyz other)
        {
            // Each component is compared within the length tolerance used by BComparer, not by
            // exact double equality.
            return
                BComparer.EqualsLength(value.X, other.X) &&
                BComparer.EqualsLength(value.Y, other.Y) &&
                BComparer.EqualsLength(value.Z, other.Z);
        }

        /// <summary>
        /// Returns a component ordered comparison.
        /// </summary>
        /// <param name="value">The left operand value</param>
        /// <param name="other">The right operand value</param>
        public static bool operator !=(BXyz value, BXyz other)
        {
            return !(value == other);
        }

        /// <summary>
        /// Returns the summing of the vectors.
        /// </summary>
        /// <param name="value">The left operand value</param>
        /// <param name="other">The right operand value</param>
        public static BXyz operator +(BXyz value, BXyz other)
        {
            return value.Add(other);
        }

        /// <summary>
        /// Returns the subtracting of the vectors.
        /// </summary>
        /// <param name="value">The left operand value</param>
        /// <param name="other">The right operand value</param>
        public static BXyz operator -(BXyz value, BXyz other)
        {
            return value.Subtract(other);
        }

        /// <summary>
        /// Returns the multiplying of the vector with a scalar value.
        /// </summary>
        /// <param name="value">The left operand value</param>
        /// <param name="other">The right operand value</param>
        public static BXyz operator *(BXyz value, double other)
        {
            return value.Multiply(other);
        }

        /// <summary>
        /// Returns the dividing of the vector with a scalar value.
        /// </summary>
        /// <param name="value">The left operand value</param>
        /// <param name="other">The right operand value</param>
        public static BXyz operator /(BXyz value, double other)
        {
            return value.Divide(other);
        }

        /// <summary>
        /// Implicit conversion from a SpaceXYZ structure to a BXyz.
        /// </summary>
        /// <param name="value">The specified value</param>
        public static implicit operator BXyz(SpaceXYZ value)
        {
            return new BXyz(value);
        }

        /// <summary>
        ///  Implicit conversion from a BXyz structure to a SpaceXYZ.
        /// </summary>
        /// <param name="value">The specified value</param>
        public static implicit operator SpaceXYZ(BXyz value)
        {
            // Only X, Y and Z are carried over. Station is lost on the way to SpaceXYZ and is 0 on
            // the way back.
            return new SpaceXYZ(value.X, value.Y, value.Z);
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the BXyz structure
        /// </summary>
        /// <param name="x">The x value</param>
        /// <param name="y">The y value</param>
        /// <param name="z">The z value</param>
        public BXyz(double x, double y, double z)
            : this(x, y, z, true)
        { }

        /// <summary>
        /// Initializes a new instance of the BXyz structure
        /// </summary>
        /// <param name="x">The x value</param>
        /// <param name="y">The y value</param>
        /// <param name="z">The z value</param>
        /// <param name="normalize">True to normalize the value; otherwise false</param>
        private BXyz(double x, double y, double z, bool normalize)
        {
            _X = x; _Y = y; _Z = z;
            _Length = GetLength(_X, _Y, _Z);
            _Normalized = null;
            // Normalization is skipped at length 0 or 1 within tolerance. Normalized then returns
            // this instance, so a zero vector stays zero and a unit vector is not divided again.
            if (normalize && !BComparer.EqualsLength(_Length, 0) && !BComparer.EqualsLength(_Length, 1))
            {
                // GetNormalized builds its result with normalize set to false, so the unit vector
                // never builds its own normalized copy and the construction cannot recurse.
                _Normalized = GetNormalized(x, y, z);
            }
            _Horizontal = null;
            // The projection has Z equal to 0, so its own _Horizontal stays null and the chain
            // stops after one level. A null cache makes Horizontal return this instance.
            if (!BComparer.EqualsLength(_Z, 0)) _Horizontal = new BXyz(_X, _Y, 0);
            _Station = 0;

        }

        /// <summary>
        /// Initializes a new instance of the BXyz structure
        /// </summary>
        /// <param name="value">The Vector value</param>
        public BXyz(SpaceXYZ value)
            : this(((value != null)) ? value.X : 0,
                   (value != null) ? value.Y : 0,
                   (value != null) ? value.Z ?? 0 : 0)
        { }

        #endregion

        #region Constructors - Protected

        /// <summary>
        /// Initializes a new instance of the BXyz structure with SerializationInfo.
        /// </summary>
        /// <param name="info">The SerializationInfo that holds the serialized object data.</param>
        /// <param name="context">The StreamingContext that specifies the source for this deserialization.</param>
        private BXyz(SerializationInfo info, StreamingContext context)
        {
            // Only X, Y and Z are read. Length and the normalized and horizontal caches are
            // rebuilt here exactly as the public constructor builds them, so they always agree
            // with the stored components.
            _X = info.GetValueOrDefault<double>(XName);
            _Y = info.GetValueOrDefault<double>(YName);
            _Z = info.GetValueOrDefault<double>(ZName);
            _Length = GetLength(_X, _Y, _Z);
            _Normalized = null;
            if (!BComparer.EqualsLength(_Length, 0) && !BComparer.EqualsLength(_Length, 1))
            {
                _Normalized = GetNormalized(_X, _Y, _Z);
            }
            _Horizontal = null;
            if (!BComparer.EqualsLength(_Z, 0)) _Horizontal = new BXyz(_X, _Y, 0);
            _Station = 0;

        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the summing of the vectors.
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz Add(BXyz value)
        {
            return new BXyz(X + value.X, Y + value.Y, Z + value.Z);
        }

        /// <summary>
        /// Returns the cross product of the vectors.
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz Cross(BXyz value)
        {
            var x = (Y * value.Z) - (value.Y * Z);
            var y = (value.X * Z) - (X * value.Z);
            var z = (X * value.Y) - (value.X * Y);
            return new BXyz(x, y, z);
        }

        /// <summary>
        /// Returns the dot product of the vectors.
        /// </summary>
        /// <param name="value">The specified value</param>
        public double Dot(BXyz value)
        {
            return (X * value.X) + (Y * value.Y) + (Z * value.Z);
        }

        /// <summary>
        /// Returns the dividing of the vector with a scalar value.
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz Divide(double value)
        {
            // Only an exact 0 throws. A divisor near zero still gives very large components.
            if (value == 0) BException.ThrowDivideByZeroException(BException.ArgumentName.Xyz);
            return Multiply(1.0 / value);
        }

        /// <summary>
        /// Returns the component dividing of the vectors.
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz Divide(BXyz value)
        {
            return new BXyz(X / value.X, Y / value.Y, Z / value.Z);
        }

        /// <summary>
        /// Returns a component ordered comparison.
        /// </summary>
        /// <param name="obj">The specified value</param>
        public override bool Equals(Object obj)
        {
            if ((Object)this == obj) return true;
            if (obj is BXyz)
            {
                var item = (BXyz)obj;
                return BComparer.EqualsLength(X, item.X) && BComparer.EqualsLength(Y, item.Y) && BComparer.EqualsLength(Z, item.Z);
            }
            return false;
        }

        /// <summary>
        /// Equals compares within a tolerance, so there is no exact component to hash. Values that
        /// compare equal must share a hash, so every instance returns the same code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        /// <summary>
        /// Returns a scalar value multiply.
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz Multiply(double value)
        {
            return new BXyz(X * value, Y * value, Z * value);
        }

        /// <summary>
        /// Returns a vector multiply.
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz Multiply(BXyz value)
        {
            return new BXyz(X * value.X, Y * value.Y, Z * value.Z);
        }

        /// <summary>
        /// Returns the subtracting of the vectors.
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz Subtract(BXyz value)
        {
            return Add(value.Multiply(-1));
        }

        /// <summary>
        /// Returns the formatted string value for the current instance.
        /// </summary>
        public override String ToString()
        {
            // Components are rounded for display only. The stored values keep full precision.
            return String.Format(Strings.Formats.BXyz, BComparer.RoundLength(X), BComparer.RoundLength(Y), BComparer.RoundLength(Z));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns or sets the station.
        /// </summary>
        public double Station
        {
            get { return _Station; }
            set { _Station = value; }
        }

        /// <summary>
        /// Returns the initial length.
        /// </summary>
        public double Length
        {
            // This is computed once from the constructor's components. Since the components are
            // readonly, it always matches them.
            get { return _Length; }
        }

        /// <summary>
        /// Returns the normalized value.
        /// </summary>
        public BXyz Normalized
        {
            // This unboxes the cached unit vector, or returns this instance when the cache is
            // null. In either case the result's Station is 0 only for the cached copy.
            get { return (BXyz)(_Normalized ?? this); }
        }

        /// <summary>
        /// Returns the x value.
        /// </summary>
        public double X
        {
            get { return _X; }
        }

        /// <summary>
        /// Returns the y value.
        /// </summary>
        public double Y
        {
            get { return _Y; }
        }

        /// <summary>
        /// Returns the z value.
        /// </summary>
        public double Z
        {
            get { return _Z; }
        }

        /// <summary>
        /// Returns the horizontal value.
        /// </summary>
        public BXyz Horizontal
        {
            get { return (BXyz)(_Horizontal ?? this); }
        }

        /// <summary>
        /// Returns true if the z is 0.0; otherwise false.
        /// </summary>
        public bool IsHorizontal
        {
            // This uses the same tolerance as the constructor's choice to skip building
            // _Horizontal, so IsHorizontal is true exactly when Horizontal returns this instance.
            get { return BComparer.EqualsLength(_Z, 0); }
        }

        /// <summary>
        /// Returns true if the x and the y are 0.0; otherwise false.
        /// </summary>
        public bool IsVertical
        {
            get { return BComparer.EqualsLength(_X, 0) & BComparer.EqualsLength(_Y, 0); }
        }

        #endregion

        #region Methods (ISerializable Members)

        /// <summary>
        /// Populates a SerializationInfo with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The SerializationInfo to populate with data</param>
        /// <param name="context">The destination for this serialization (must be passed to the call)</param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Only the three components are written. Station and the derived fields are never
            // serialized.
            info.AddValue(XName, _X);
            info.AddValue(YName, _Y);
            info.AddValue(ZName, _Z);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Maps the X and Y values to a point in the drawing area.
        /// </summary>
        /// <param name="size">The drawing area size</param>
        /// <param name="topLeft">The top left corner</param>
        /// <param name="bottomRight">The bottom right corner</param>
        public Point AsDrawable(Size size, BXyz topLeft, BXyz bottomRight)
        {
            // The top-left corner maps to (0, 0) and the bottom-right corner maps to (Width,
            // Height). For example, with topLeft (0, 10), bottomRight (100, 0), a 200x50 size and
            // this point at (25, 5), the spans are (100, -10) and the offsets are (25, -5). That
            // gives x = 0.25 * 200 = 50 and y = 0.5 * 50 = 25. A negative Y span flips the axis so
            // that pixel y grows downward.
            var bottomRightSubtract = bottomRight.Subtract(topLeft);
            var value = Subtract(topLeft);
            // Each span is checked for an exact 0 just before its division. A point outside the
            // corners maps outside 0..Width or 0..Height.
            if (bottomRightSubtract.X == 0) BException.ThrowDivideByZeroException(BException.ArgumentName.Xyz);
            var x = (value.X / bottomRightSubtract.X) * (size.Width);
            if (bottomRightSubtract.Y == 0) BException.ThrowDivideByZeroException(BException.ArgumentName.Xyz);
            var y = (value.Y / bottomRightSubtract.Y) * (size.Height);
            // The casts truncate toward zero, so fractional pixels are dropped rather than
            // rounded.
            return new Point((int)x, (int)y);
        }

        /// <summary>
        /// Maps the Y and Z values to a point in the drawing area.
        /// </summary>
        /// <param name="size">The drawing area size</param>
        /// <param name="topLeft">The top left corner</param>
        /// <param name="bottomRight">The bottom right corner</param>
        public Point AsDrawableYZ(Size size, BXyz topLeft, BXyz bottomRight)
        {
            // The same mapping as AsDrawable, but Y goes to the horizontal pixel axis and Z to the
            // vertical one.
            var bottomRightSubtract = bottomRight.Subtract(topLeft);
            var value = Subtract(topLeft);
            if (bottomRightSubtract.Y == 0) BException.ThrowDivideByZeroException(BException.ArgumentName.Xyz);
            var x = (value.Y / bottomRightSubtract.Y) * (size.Width);
            if (bottomRightSubtract.Z == 0) BException.ThrowDivideByZeroException(BException.ArgumentName.Xyz);
            var y = (value.Z / bottomRightSubtract.Z) * (size.Height);
            return new Point((int)x, (int)y);
        }

        /// <summary>
        /// Rotate around X
        /// </summary>
        /// <param name="angle">The angle to rotate</param>
        public BXyz RotateX(double angle)
        {
            return this.Rotate(new BXyz(0, 0, angle));
        }

        /// <summary>
        /// Rotate around Y
        /// </summary>
        /// <param name="angle">The angle to rotate</param>
        public BXyz RotateY(double angle)
        {
            return this.Rotate(new BXyz(0, angle, 0));
        }

        /// <summary>
        /// Rotate around Z
        /// </summary>
        /// <param name="angle">The angle to rotate</param>
        public BXyz RotateZ(double angle)
        {
            return this.Rotate(new BXyz(angle, 0, 0));
        }

        /// <summary>
        /// Rotate a point around the Center Point.
        /// </summary>
        /// <param name="rotation">The rotation</param>
        private BXyz Rotate(BXyz rotation)
        {
            return CrossSectionHelper.Rotate2(this, rotation);
        }

        /// <summary>
        /// Add for X
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz AddX(double value)
        {
            return new BXyz(X + value, Y, Z);
        }

        /// <summary>
        /// Add for Y
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz AddY(double value)
        {
            return new BXyz(X, Y + value, Z);
        }

        /// <summary>
        /// Add for Z
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz AddZ(double value)
        {
            return new BXyz(X, Y, Z + value);
        }

        /// <summary>
        /// Subtract for X
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz SubtractX(double value)
        {
            return new BXyz(X - value, Y, Z);
        }

        /// <summary>
        /// Subtract for Y
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz SubtractY(double value)
        {
            return new BXyz(X, Y - value, Z);
        }

        /// <summary>
        /// Subtract for Z
        /// </summary>
        /// <param name="value">The specified value</param>
        public BXyz SubtractZ(double value)
        {
            return new BXyz(X, Y, Z - value);
        }

        /// <summary>
        /// Returns the negated vector.
        /// </summary>
        public BXyz Negate()
        {
            return Multiply(-1);
        }

        #endregion
    }
}
