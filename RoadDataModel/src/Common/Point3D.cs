/*
 * Extends the 2D point with a Z coordinate, serialized as the XML attribute "z", and adds 3D
 * angles, lengths, vector arithmetic and equality within a tolerance. The arithmetic operators
 * return new points and never change their operands, except where a null operand makes one of them
 * hand back the other operand itself. Equality operators and Equals check for null and reference
 * identity first, then pass to ValuesEqual, which compares Z and then leaves X and Y to
 * Point2D.ValuesEqual.
 */
namespace RoadDataModel.Common
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType("Point3D")]
    public class Point3D : Point2D
    {
        public Point3D()
            : base()
        {
            Z = 0.0;
        }

        public Point3D(Point3D source)
            : base((Point2D)source)
        {
            Z = source.Z;
        }

        /// <summary>
        /// The base constructor takes dx and dy, and dz is added to the copied Z here. For example,
        /// source (1,2,3) with offsets 1, 0, 2 gives Z = 5.
        /// </summary>
        public Point3D(Point3D source, double dx, double dy = 0.0, double dz = 0.0)
            : base((Point2D)source, dx, dy)
        {
            Z = source.Z + dz;
        }

        [XmlAttribute("z")]
        public double Z { get; set; }

        /// <summary>
        /// Angle in the YZ plane measured from the Y axis; Y &lt; 0 adds PI. Similar in form to
        /// Gamma.
        /// </summary>
        [XmlIgnore]
        public double Alpha => (Z != 0.0 ? (Y != 0.0 ? Math.Asin(Z / Math.Sqrt(Y * Y + Z * Z)) : Math.Sign(Z) * PI * 0.5) : 0.0) + ((Y < 0.0) ? PI : 0.0);

        /// <summary>
        /// Angle in the ZX plane measured from the Z axis; Z &lt; 0 adds PI.
        /// </summary>
        [XmlIgnore]
        public double Beta => (X != 0.0 ? (Z != 0.0 ? Math.Asin(X / Math.Sqrt(X * X + Z * Z)) : Math.Sign(X) * PI * 0.5) : 0.0) + ((Z < 0.0) ? PI : 0.0);

        /// <summary>
        /// This is the square root of X² + Y² + Z². For example, (1,2,2) gives 3.
        /// </summary>
        [XmlIgnore]
        public double Length3D => Math.Sqrt(LengthSquared3D);

        /// <summary>
        /// Overriding makes the inherited Length return the 3D length, while Length2D stays planar.
        /// </summary>
        [XmlIgnore]
        public override double LengthSquared => LengthSquared3D;

        [XmlIgnore]
        public double LengthSquared3D => LengthSquared2D + Z * Z;

        /// <summary>
        /// Elevation angle from -PI/2 to PI/2; the zero vector gives 0.
        /// </summary>
        [XmlIgnore]
        public double Theta => Math.Asin(SinTheta);

        /// <summary>
        /// A zero Z returns 0 at once, so the zero vector never divides 0 by 0. For example,
        /// (3,0,4) gives 4/5 = 0.8.
        /// </summary>
        [XmlIgnore]
        public double SinTheta => Z == 0.0 ? 0.0 : Z / Length3D;

        [XmlIgnore]
        public double Phi => Gamma;

        [XmlIgnore]
        public double SinPhi => SinGamma;

        /// <summary>
        /// These overloads apply only when both operands are statically Point3D. A Point3D typed as
        /// Point2D uses the 2D operators and loses Z.
        /// </summary>
        public static Point3D operator +(Point3D p1, Point3D p2)
        {
            if (p1 != null)
            {
                if (p2 != null)
                    return new Point3D()
                    {
                        X = p1.X + p2.X,
                        Y = p1.Y + p2.Y,
                        Z = p1.Z + p2.Z
                    };
                // With p2 null, the same p1 instance is returned rather than a copy, so later
                // edits to the result also change p1.
                return p1;
            }
            // If p1 is null, p2 is returned as it is, which may also be null.
            return p2;
        }

        public static Point3D operator -(Point3D p1)
        {
            if (p1 != null)
                return new Point3D()
                {
                    X = -p1.X,
                    Y = -p1.Y,
                    Z = -p1.Z
                };
            return null;
        }

        public static Point3D operator -(Point3D p1, Point3D p2)
        {
            if (p1 != null)
            {
                if (p2 != null)
                    return new Point3D()
                    {
                        X = p1.X - p2.X,
                        Y = p1.Y - p2.Y,
                        Z = p1.Z - p2.Z
                    };
                // p1 - null returns p1 itself, but null - p2 builds a new negated copy of p2.
                return p1;
            }
            if (p2 != null)
                return new Point3D()
                {
                    X = -p2.X,
                    Y = -p2.Y,
                    Z = -p2.Z
                };
            return null;
        }

        public static Point3D operator *(Point3D p1, double f)
        {
            if (p1 != null)
            {
                if (f != 0.0)
                    return new Point3D()
                    {
                        X = p1.X * f,
                        Y = p1.Y * f,
                        Z = p1.Z * f
                    };
                // A zero factor gives a fresh zero point instead of scaling.
                return new Point3D();
            }
            return null;
        }

        public static double operator *(Point3D p1, Point3D p2)
        {
            if (p1 != null)
            {
                if (p2 != null)
                    return p1.X * p2.X + p1.Y * p2.Y + p1.Z * p2.Z;
                // A null operand makes the dot product 0.
                return 0.0;
            }
            return 0.0;
        }

        /// <summary>
        /// This is the cross product. For example, (1,0,0) ^ (0,1,0) gives (0,0,1).
        /// </summary>
        public static Point3D operator ^(Point3D p1, Point3D p2)
        {
            if (p1 != null)
            {
                if (p2 != null)
                    return new Point3D()
                    {
                        X = p1.Y * p2.Z - p2.Y * p1.Z,
                        Y = p1.Z * p2.X - p1.X * p2.Z,
                        Z = p1.X * p2.Y - p1.Y * p2.X
                    };
                // A null operand yields a zero vector, not null.
                return new Point3D();
            }
            return new Point3D();
        }

        public static Point3D operator /(Point3D p1, double f)
        {
            if (p1 != null)
            {
                if (f != 0.0)
                    return new Point3D()
                    {
                        X = p1.X / f,
                        Y = p1.Y / f,
                        Z = p1.Z / f
                    };
                // A zero divisor throws. A null point returns null before f is checked.
                throw new ArgumentException();
            }
            return null;
        }

        /// <summary>
        /// Z is tested first, then X and Y with the same relative tolerance.
        /// </summary>
        public static bool ValuesEqual(Point3D p1, Point3D p2)
        {
            // The tolerance is relative: the larger |Z| times Point2D.precision. When both Z
            // values are 0 it is 0, so Z must match exactly. Both arguments must be non-null,
            // because their members are read without a check.
            double num = (Math.Abs(p1.Z) > Math.Abs(p2.Z) ? Math.Abs(p1.Z) : Math.Abs(p2.Z)) * Point2D.precision;
            if (Math.Abs(p1.Z - p2.Z) <= num)
                return Point2D.ValuesEqual(p1, p2);
            return false;
        }

        public static bool operator ==(Point3D p1, Point3D p2)
        {
            // The casts to object compare references, so this operator is not called again for the
            // null and identity tests.
            if ((object)p1 == (object)p2)
                return true;
            if ((object)p1 == null || (object)p2 == null)
                return false;
            return Point3D.ValuesEqual(p1, p2);
        }

        public static bool operator !=(Point3D p1, Point3D p2)
        {
            if ((object)p1 == (object)p2)
                return false;
            if ((object)p1 == null || (object)p2 == null)
                return true;
            return !Point3D.ValuesEqual(p1, p2);
        }

        public override bool Equals(object obj)
        {
            Point3D p2 = obj as Point3D;
            // as gives null for any object that is not a Point3D, a plain Point2D included, so
            // Equals returns false for it.
            if (p2 == (Point3D)null)
                return false;
            return Point3D.ValuesEqual(this, p2);
        }

        public override int GetHashCode()
        {
            // The hash comes only from the Point2D implementation, and Z is not added to it here.
            return base.GetHashCode();
        }
    }
}
