/*
 * A mutable 3D point or vector of doubles that XML serialization writes as X, Y and Z attributes.
 * The arithmetic operators, Normalize and RotateXY return new instances. The property setters and
 * Transform change an existing instance instead. Dot products and lengths come in two forms: one
 * for the XY plane only and one for full 3D.
 */
using System;
using System.Windows.Media.Media3D;
using System.Xml.Serialization;

namespace BrinoZa.Core
{
    [XmlType("XYZ")]
    public class XYZ
    {
        public const double Pi = 3.141592653589793;

        /// <summary>
        /// These are created once in the static constructor, and the Basis properties return these
        /// same instances each time rather than copies.
        /// </summary>
        private static XYZ basisX;
        private static XYZ basisY;
        private static XYZ basisZ;

        private double _x;
        private double _y;
        private double _z;

        static XYZ()
        {
            basisX = new XYZ(1, 0, 0);
            basisY = new XYZ(0, 1, 0);
            basisZ = new XYZ(0, 0, 1);
        }

        public XYZ()
            : this(0.0, 0.0, 0.0)
        {
        }

        /// <summary>
        /// Because z defaults to 0, a call with two arguments builds a point in the XY plane.
        /// </summary>
        public XYZ(double x, double y, double z = 0.0)
        {
            _x = x;
            _y = y;
            _z = z;
        }

        public XYZ(XYZ xyz)
        {
            _x = xyz._x;
            _y = xyz._y;
            _z = xyz._z;
        }

        [XmlAttribute] public double X
        {
            get => _x;
            set => _x = value;
        }

        [XmlAttribute] public double Y
        {
            get => _y;
            set => _y = value;
        }

        [XmlAttribute] public double Z
        {
            get => _z;
            set => _z = value;
        }

        /// <summary>
        /// This ignores Z, so (3,4,12) gives 5 here while Length gives 13.
        /// </summary>
        [XmlIgnore] public double Length2D => Math.Sqrt(DotProduct2D(this));

        [XmlIgnore] public double Length => Math.Sqrt(DotProduct(this));

        public double DotProduct2D(XYZ other)
        {
            return _x * other._x + _y * other._y;
        }

        public double DotProduct(XYZ other)
        {
            return DotProduct2D(other) + _z * other._z;
        }

        [XmlIgnore] public static XYZ BasisX => basisX;

        [XmlIgnore] public static XYZ BasisY => basisY;

        [XmlIgnore] public static XYZ BasisZ => basisZ;

        /// <summary>
        /// Returns a new unit-length copy and leaves this instance unchanged; a zero vector comes
        /// back as a zero copy.
        /// </summary>
        public XYZ Normalize()
        {
            var a = new XYZ(X, Y, Z);
            var length = a.Length;
            if (length > 0.0)
            {
                if (a.X != 0.0) a.X /= length;
                if (a.Y != 0.0) a.Y /= length;
                if (a.Z != 0.0) a.Z /= length;
            }

            return a;
        }

        /// <summary>
        /// Rotates counterclockwise about the Z axis by an angle in radians and keeps Z; for
        /// example, (1,0) rotated by Pi/2 gives about (0,1).
        /// </summary>
        public XYZ RotateXY(double angle)
        {
            var x = X * Math.Cos(angle) - Y * Math.Sin(angle);
            var y = X * Math.Sin(angle) + Y * Math.Cos(angle);
            return new XYZ(x, y, Z);
        }

        /// <summary>
        /// Gives the angle of the XY projection in radians. Asin covers -Pi/2 to Pi/2, and X &lt; 0
        /// maps the result to Pi - res. For example, (-1,1) gives Pi/4, then 3Pi/4, and (-1,0)
        /// gives Pi.
        /// </summary>
        [XmlIgnore] public double Gamma
        {
            get
            {
                var res = Y != 0.0 ? (X != 0.0 ? Math.Asin(Y / Length2D) : Math.Sign(Y) * Pi * 0.5) : 0.0;
                if (!(X < 0.0)) return res;
                return Pi - res;
            }
        }

        /// <summary>
        /// Checking Y first means that both the zero vector and points on the X axis return 0.
        /// </summary>
        [XmlIgnore] public double SinGamma => Y == 0.0 ? 0.0 : Y / Length2D;

        public static XYZ operator +(XYZ x, XYZ y)
        {
            return new XYZ(x.X + y.X, x.Y + y.Y, x.Z + y.Z);
        }

        public static XYZ operator -(XYZ x, XYZ y)
        {
            return new XYZ(x.X - y.X, x.Y - y.Y, x.Z - y.Z);
        }

        public static XYZ operator -(XYZ x)
        {
            return new XYZ(-x.X, -x.Y, -x.Z);
        }

        public static XYZ operator *(XYZ x, double scalar)
        {
            return new XYZ(x.X * scalar, x.Y * scalar, x.Z * scalar);
        }

        /// <summary>
        /// Multiplies the point in place as a row vector, with the offsets acting as the last row.
        /// A null point or an identity matrix returns without any change.
        /// </summary>
        public static void Transform(XYZ point, Matrix3D matrix)
        {
            if (point == null || matrix.IsIdentity) return;
            // The original values are saved because X and Y are overwritten before the later rows
            // use them.
            var x1 = point.X;
            var y1 = point.Y;
            var z1 = point.Z;
            point.X = x1 * matrix.M11 + y1 * matrix.M21 + z1 * matrix.M31 + matrix.OffsetX;
            point.Y = x1 * matrix.M12 + y1 * matrix.M22 + z1 * matrix.M32 + matrix.OffsetY;
            point.Z = x1 * matrix.M13 + y1 * matrix.M23 + z1 * matrix.M33 + matrix.OffsetZ;
            // For a non-affine matrix, divides by the homogeneous w; for example, w = 2 halves
            // each coordinate.
            if (matrix.IsAffine) return;
            var num = x1 * matrix.M14 + y1 * matrix.M24 + z1 * matrix.M34 + matrix.M44;
            point.X /= num;
            point.Y /= num;
            point.Z /= num;
        }
    }
}
