using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary> Class for representing a point in a two-dimensional(2D) right-hand Euclidean coordinate system. </summary>
    [Serializable]
    [XmlType("Point2D")]
    public class Point2D
    {
        #region constructors

        /// <summary> Default constructor, setting point to origin 0,0. </summary>
        public Point2D()
        {
            this.X = 0;
            this.Y = 0;
        }

        /// <summary> Copy constructor, creating Point2D as a copy of other Point2D. </summary>
        /// <param name="source"> The original Point2D. </param>
        public Point2D(Point2D source)
        {
            this.X = source.X;
            this.Y = source.Y;
        }

        /// <summary> Constructor creating a new Point2D from coordinate parameters. </summary>
        /// <param name="x"> X coordinate of the new Point2D. </param>
        /// <param name="y"> Y coordinate of the new Point2D, default value 0. </param>
        public Point2D(double x, double y = 0)
        {
            this.X = x;
            this.Y = y;
        }

        /// <summary> Constructor creating a new Point2D as the sum of a reference Point2D and a shift. </summary>
        /// <param name="source"> Original reference Point2D. </param>
        /// <param name="dx"> Shift in X direction. </param>
        /// <param name="dy"> Shift in Y direction. </param>
        public Point2D(Point2D source, double dx, double dy = 0)
        {
            this.X = source.X + dx;
            this.Y = source.Y + dy;
        }

        #endregion

        #region properties

        /// <summary> X coordinate. </summary>
        [XmlAttribute("x")]
        public double X { get; set; }

        /// <summary> Y coordinate. </summary>
        [XmlAttribute("y")]
        public double Y { get; set; }

        /// <summary> Euclidean length of vector to this Point2D from origin O(0,0,0). </summary>
        [XmlIgnore]
        public double Length => Math.Sqrt(this.LengthSquared);

        /// <summary> Euclidean length of vector in XY plane to this Point2D from origin O(0,0). </summary>
        [XmlIgnore]
        public double Length2D => Math.Sqrt(this.LengthSquared2D);

        /// <summary> Squared Euclidean length of vector to this Point3D from origin O(0,0,0). </summary>
        [XmlIgnore]
        public virtual double LengthSquared => this.LengthSquared2D;

        /// <summary> Squared Euclidean length of vector in XY plane to this Point2D from origin O(0,0). </summary>
        [XmlIgnore]
        public double LengthSquared2D => this.X * this.X + this.Y * this.Y;

        /// <summary> Euler's azimuth angle from Point2D(0,0) in radians. If X=0, angle is a right angle. </summary>
        [XmlIgnore]
        public double Gamma
        {
            get
            {
                // A zero Y returns 0 first, so the origin never divides by a zero Length2D. A zero
                // X gives ±π/2 directly.
                double result = (this.Y != 0.0) ? ((this.X != 0.0) ? Math.Asin(this.Y / this.Length2D) :
                   Math.Sign(this.Y) * Pi / 2) : 0.0;
                // Asin only yields -π/2..π/2, so points with X<0 are reflected. (-1,1) gives
                // π-π/4=3π/4, (-1,-1) gives π+π/4=5π/4 and (-1,0) gives π. The overall range is
                // [-π/2, 3π/2).
                return (this.X < 0.0) ? Pi - result : result;
            }
        }

        /// <summary> Sine of Euler's azimuth angle from Point2D(0,0) in radians. </summary>
        [XmlIgnore]
        public double SinGamma
        {
            get
            {
                // This is checked first, so the origin returns 0 instead of dividing by a zero
                // Length2D.
                if (this.Y == 0)
                    return 0;
                else if (this.X == 0)
                    return Math.Sign(this.Y);
                else
                {
                    // For example, (3,4) gives 4/5 = 0.8.
                    return this.Y / this.Length2D;
                }
            }
        }

        #endregion

        #region methods

        #region operator overloads

        /// <summary> Add point p2 to p1. </summary>
        /// <param name="p1"> First point. </param>
        /// <param name="p2"> Second point. </param>
        /// <returns> A new Point2D as sum of point p1 and p2. </returns>
        public static Point2D operator +(Point2D p1, Point2D p2)
        {
            // A null operand acts as zero. The other operand is returned as the same instance, not
            // a copy, so changing the result also changes that operand.
            if (p1 == null)
            {
                if (p2 == null)
                    return null;
                return p2;
            }
            if (p2 == null)
            {
                return p1;
            }
            var result = new Point2D() { X = p1.X + p2.X, Y = p1.Y + p2.Y };
            return result;
        }

        /// <summary> Form vector to p2 from point p1. </summary>
        /// <param name="p1"> First point. </param>
        /// <param name="p2"> Second point. </param>
        /// <returns> A new Point2D between p1 and p2. </returns>
        public static Point2D operator -(Point2D p1, Point2D p2)
        {
            // A null p1 yields a new negated p2. A null p2 returns p1 itself, not a copy.
            if (p1 == null)
            {
                if (p2 == null)
                    return null;
                return new Point2D { X = -p2.X, Y = -p2.Y };
            }
            if (p2 == null)
            {
                return p1;
            }
            var result = new Point2D() { X = p1.X - p2.X, Y = p1.Y - p2.Y };
            return result;
        }

        /// <summary> Scale vector p1 with constant f. </summary>
        /// <param name="p1"> First point, the vector to be scaled. </param>
        /// <param name="f"> Scaling factor. </param>
        /// <returns> A new Point2D scaled by f. </returns>
        public static Point2D operator *(Point2D p1, double f)
        {
            if (p1 == null)
                return null;

            // A zero factor always gives a new origin, even when p1 has infinite or NaN
            // coordinates, and never gives -0.0 components.
            if (f != 0)
            {
                var result = new Point2D() { X = p1.X * f, Y = p1.Y * f };
                return result;
            }
            else
                return new Point2D();
        }

        /// <summary> Calculate inner product of vector p1 and p2. </summary>
        /// <param name="p1"> First vector. </param>
        /// <param name="p2"> Second vector. </param>
        /// <returns> Inner product x1*x2+y1*y2. </returns>
        public static double operator *(Point2D p1, Point2D p2)
        {
            // A null on either side counts as the zero vector and gives 0. For example,
            // (1,2)*(3,4) = 3+8 = 11.
            if (p1 == null)
                return 0;
            if (p2 == null)
                return 0;
            double result = p1.X * p2.X + p1.Y * p2.Y;
            return result;
        }

        /// <summary> Divide vector p1 by factor f. </summary>
        /// <param name="p1"> First vector. </param>
        /// <param name="f"> Divisor factor, should not be 0. </param>
        /// <returns> A new vector from p1 divided by f. </returns>
        public static Point2D operator /(Point2D p1, double f)
        {
            if (p1 == null)
                return null;

            // A zero divisor throws ArgumentException rather than producing infinities. A null p1
            // returns null before this check, so null/0 does not throw.
            if (f != 0)
            {
                var result = new Point2D() { X = p1.X / f, Y = p1.Y / f };
                return result;
            }
            else
                throw (new ArgumentException());
        }

        /// <summary> Calculate outer product of vector p1 and p2. </summary>
        /// <param name="p1"> First vector. </param>
        /// <param name="p2"> Second vector. </param>
        /// <returns> Outer product of p1 and p2. </returns>
        public static Point3D operator ^(Point2D p1, Point2D p2)
        {
            // A null on either side gives the zero vector, not null.
            if (p1 == null)
                return new Point3D();
            if (p2 == null)
                return new Point3D();
            // For two vectors in the XY plane only the Z component of the cross product can be
            // nonzero. It is positive when p2 lies counterclockwise of p1, so (1,0)^(0,1) =
            // (0,0,1).
            double Xdash = p1.X * p2.Y - p1.Y * p2.X;
            return new Point3D() { X = 0, Y = 0, Z = Xdash };
        }

        /// <summary> Numeric precision factor for determining whether two coordinate values are equal or not. </summary>
        [XmlIgnore]
        public static double precision = 1E-12;

        /// <summary> Squared numeric precision factor for determining whether two vector lengths are equal or not. </summary>
        public static double precision2 = precision * precision;

        /// <summary> Compare the values of the coordinates of two Point2D's. </summary>
        /// <param name="p1"> First Point2D to compare. </param>
        /// <param name="p2"> Second Point2D to compare. </param>
        /// <returns> true if the coordinates are equal, false if not. </returns>
        public static bool ValuesEqual(Point2D p1, Point2D p2)
        {
            // The tolerance is relative to the larger magnitude. For X=1000 it is 1000*1e-12 =
            // 1e-9, so 1000 and 1000+1e-10 compare equal. A nonzero value never equals 0, because
            // the difference then exceeds the tolerance. Both arguments must be non-null.
            double maxXval = (Math.Abs(p1.X) > Math.Abs(p2.X) ? Math.Abs(p1.X) : Math.Abs(p2.X)) * precision;
            if (Math.Abs(p1.X - p2.X) <= maxXval)
            {
                double maxYval = (Math.Abs(p1.Y) > Math.Abs(p2.Y) ? Math.Abs(p1.Y) : Math.Abs(p2.Y)) * precision;
                // Y is compared only when X already matched.
                return Math.Abs(p1.Y - p2.Y) <= maxYval;
            }
            return false;
        }

        /// <summary> Compare two Point2D's for equality, based on their coordinates. </summary>
        /// <param name="p1"> First Point2D to compare. </param>
        /// <param name="p2"> Second Point2D to compare. </param>
        /// <returns> true if the coordinates are considered to be equal, false if not. </returns>
        public static bool operator ==(Point2D p1, Point2D p2)
        {
            // The reference check first lets two nulls compare equal, and null against non-null is
            // unequal, so ValuesEqual never receives null. Being static, this operator is chosen
            // by compile-time type: two Point3D instances held as Point2D compare X and Y only.
            if (ReferenceEquals(p1, p2))
                return true;
            if (ReferenceEquals(p1, null) || ReferenceEquals(p2, null))
                return false;
            return ValuesEqual(p1, p2);
        }

        /// <summary>Compares two Point2D's for inequality, based on their coordinates.</summary>
        /// <param name="p1"> First Point2D to compare. </param>
        /// <param name="p2"> Second Point2D to compare. </param>
        /// <returns> false if the coordinates are considered to be equal, true if not. </returns>
        public static bool operator !=(Point2D p1, Point2D p2)
        {
            // This is kept as the exact negation of ==.
            if (ReferenceEquals(p1, p2))
                return false;
            if (ReferenceEquals(p1, null) || ReferenceEquals(p2, null))
                return true;
            return !ValuesEqual(p1, p2);
        }

        /// <summary> Compares two Point2D's for equality, based on their coordinates. </summary>
        /// <param name="obj"> Second Point2D to compare to. </param>
        /// <returns> Result of the value comparison. </returns>
        public override bool Equals(object obj)
        {
            // An object that is not a Point2D converts to null and yields false.
            return this.Equals(obj as Point2D);
        }

        /// <summary> Compares two Point2D's for equality, based on their coordinates. </summary>
        /// <param name="p2d"> First Point2D to compare to. </param>
        /// <returns> Result of the value comparison. </returns>
        public bool Equals(Point2D p2d)
        {
            // This uses the overloaded ==, whose reference checks handle null without recursing
            // into Equals.
            if (p2d == null)
                return false;
            return ValuesEqual(this, p2d);
        }

        /// <summary> Get the hashcode for Point2D. </summary>
        /// <returns> Hashcode for Point2D. </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion operator overloads

        #endregion methods

        public const double Pi = 3.141592653589793;
    }
}
