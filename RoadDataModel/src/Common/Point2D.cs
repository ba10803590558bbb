/*
 * A 2D point or vector with XML attributes x and y, arithmetic operators that accept null
 * operands, an angle helper, and equality with a relative tolerance.
 */
namespace RoadDataModel.Common
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType("Point2D")]
    public class Point2D
    {
        [XmlIgnore]
        public const double PI = 3.141592653589793;

        public Point2D()
        {
            X = 0.0;
            Y = 0.0;
        }

        public Point2D(Point2D source)
        {
            X = source.X;
            Y = source.Y;
        }

        /// <summary>
        /// Offset copy; for example, (2,3) with dx 1 gives (3,3).
        /// </summary>
        public Point2D(Point2D source, double dx, double dy = 0.0)
        {
            X = source.X + dx;
            Y = source.Y + dy;
        }

        [XmlAttribute("x")]
        public double X { get; set; }

        [XmlAttribute("y")]
        public double Y { get; set; }

        /// <summary>
        /// Goes through the virtual LengthSquared, so a derived type that overrides it changes
        /// Length, while Length2D uses only X and Y.
        /// </summary>
        [XmlIgnore]
        public double Length => Math.Sqrt(LengthSquared);

        [XmlIgnore]
        public double Length2D => Math.Sqrt(LengthSquared2D);

        [XmlIgnore]
        public virtual double LengthSquared => LengthSquared2D;

        [XmlIgnore]
        public double LengthSquared2D => X * X + Y * Y;

        [XmlIgnore]
        public double Gamma
        {
            get
            {
                // Angle of the vector in radians. The asin of Y over the length gives a value in
                // -π/2..π/2, and for negative X it is mirrored as π minus that value; for example,
                // (-1,1) gives 3π/4 and (-1,0) gives π. Results lie in [-π/2, 3π/2), and (0,0)
                // gives 0.
                double num = Y != 0.0 ? (X != 0.0 ? Math.Asin(Y / Length2D) : Math.Sign(Y) * PI * 0.5) : 0.0;
                if (!(X < 0.0))
                    return num;
                return PI - num;
            }
        }

        /// <summary>
        /// Returns zero when Y is zero, which also avoids dividing by a zero length at the origin.
        /// </summary>
        [XmlIgnore]
        public double SinGamma => Y == 0.0 ? 0.0 : Y / Length2D;

        /// <summary>
        /// A null operand acts as zero, but the other operand itself is returned, not a new point.
        /// </summary>
        public static Point2D operator +(Point2D p1, Point2D p2)
        {
            if (p1 != null)
            {
                if (p2 != null)
                    return new Point2D()
                    {
                        X = p1.X + p2.X,
                        Y = p1.Y + p2.Y
                    };
                return p1;
            }
            return p2;
        }

        /// <summary>
        /// A null p2 returns p1 itself, a null p1 returns the negation of p2, and two nulls give
        /// null.
        /// </summary>
        public static Point2D operator -(Point2D p1, Point2D p2)
        {
            if (p1 != null)
            {
                if (p2 != null)
                    return new Point2D()
                    {
                        X = p1.X - p2.X,
                        Y = p1.Y - p2.Y
                    };
                return p1;
            }
            if (p2 != null)
                return new Point2D()
                {
                    X = -p2.X,
                    Y = -p2.Y
                };
            return null;
        }

        /// <summary>
        /// A zero factor returns a new origin point; a null point gives null.
        /// </summary>
        public static Point2D operator *(Point2D p1, double f)
        {
            if (p1 != null)
            {
                if (f != 0.0)
                    return new Point2D()
                    {
                        X = p1.X * f,
                        Y = p1.Y * f
                    };
                return new Point2D();
            }
            return null;
        }

        /// <summary>
        /// Dot product; a null operand yields 0.
        /// </summary>
        public static double operator *(Point2D p1, Point2D p2)
        {
            if (p1 != null)
            {
                if (p2 != null)
                    return p1.X * p2.X + p1.Y * p2.Y;
                return 0.0;
            }
            return 0.0;
        }

        /// <summary>
        /// A null point returns null before the divisor is checked; otherwise division by zero
        /// throws ArgumentException.
        /// </summary>
        public static Point2D operator /(Point2D p1, double f)
        {
            if (p1 != null)
            {
                if (f != 0.0)
                    return new Point2D()
                    {
                        X = p1.X / f,
                        Y = p1.Y / f
                    };
                throw new ArgumentException();
            }
            return null;
        }

        /// <summary>
        /// Returns the 2D cross product X1·Y2 − Y1·X2 as the Z of a new Point3D. A null operand
        /// gives a new Point3D with no Z set here.
        /// </summary>
        public static Point3D operator ^(Point2D p1, Point2D p2)
        {
            if (p1 != null)
            {
                if (p2 != null)
                    return new Point3D()
                    {
                        Z = p1.X * p2.Y - p1.Y * p2.X
                    };
                return new Point3D();
            }
            return new Point3D();
        }

        [XmlIgnore]
        public static double precision = 1E-12;

        /// <summary>
        /// Initialised once from precision when the type is initialised, so changing precision
        /// later does not update it.
        /// </summary>
        public static double precision2 = Point2D.precision * Point2D.precision;

        /// <summary>
        /// Relative comparison: each coordinate difference must not exceed precision times the
        /// larger magnitude. For example, 1000 and 1000.0000000005 differ by 5e-10 against a
        /// tolerance of 1e-9, so they match. Coordinates at zero must match exactly, and a null
        /// argument throws.
        /// </summary>
        public static bool ValuesEqual(Point2D p1, Point2D p2)
        {
            double num1 = (Math.Abs(p1.X) > Math.Abs(p2.X) ? Math.Abs(p1.X) : Math.Abs(p2.X)) * Point2D.precision;
            if (Math.Abs(p1.X - p2.X) <= num1)
            {
                double num2 = (Math.Abs(p1.Y) > Math.Abs(p2.Y) ? Math.Abs(p1.Y) : Math.Abs(p2.Y)) * Point2D.precision;
                return Math.Abs(p1.Y - p2.Y) <= num2;
            }
            return false;
        }

        public static bool operator ==(Point2D p1, Point2D p2)
        {
            if ((object)p1 == (object)p2)
                return true;
            if ((object)p1 == null || (object)p2 == null)
                return false;
            return Point2D.ValuesEqual(p1, p2);
        }

        public static bool operator !=(Point2D p1, Point2D p2)
        {
            if ((object)p1 == (object)p2)
                return false;
            if ((object)p1 == null || (object)p2 == null)
                return true;
            return !Point2D.ValuesEqual(p1, p2);
        }

        public override bool Equals(object obj)
        {
            Point2D p2 = obj as Point2D;
            // The overloaded == returns true for a null p2 through its reference check, so a null
            // or non-Point2D argument gives false.
            if (p2 == (Point2D)null)
                return false;
            return Point2D.ValuesEqual(this, p2);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
