using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary> Class for representing a point in a three-dimensional(3D) right-hand Euclidean coordinate system. </summary>
    [Serializable]
    [XmlType("Point3D")]
    public class Point3D:Point2D
    {
        #region constructors
        /// <summary> Default constructor, setting point to origin 0,0,0. </summary>
        public Point3D():base()
        {
            Z = 0;
        }

        /// <summary> Copy constructor, creating Point3D as a copy of other Point3D. </summary>
        /// <param name="source"> The original Point3D. </param>
        public Point3D(Point3D source):base(source)
        {
            // X and Y are already copied by the base copy constructor.
            this.Z = source.Z;
        }

        /// <summary> Constructor creating a new Point3D from coordinate parameters. </summary>
        /// <param name="x"> X coordinate of the new Point3D. </param>
        /// <param name="y"> Y coordinate of the new Point3D, default value 0. </param>
        /// <param name="z"> Z coordinate of the new Point3D, default value 0. </param>
        public Point3D(double x, double y = 0, double z = 0):base(x, y)
        {
            this.Z = z;
        }

        /// <summary> Constructor creating a new Point3D as the sum of a reference Point3D and a shift. </summary>
        /// <param name="source"> Original reference Point3D. </param>
        /// <param name="dx"> Shift in X direction. </param>
        /// <param name="dy"> Shift in Y direction (default value 0). </param>
        /// <param name="dz"> Shift in Z direction (default value 0). </param>
        public Point3D(Point3D source, double dx, double dy = 0, double dz = 0):base(source, dx, dy)
        {
            // The base constructor applies dx and dy; only Z is shifted here.
            this.Z = source.Z + dz;
        }

        #endregion

        #region properties

        /// <summary> Z coordinate. </summary>
        [XmlAttribute("z")]
        public double Z { get; set; }

        /// <summary> Euler's inclination angle from Point3D(0,0,0) in radians, angle from YZ plane. </summary>
        [XmlIgnore]
        public double Alpha => ((this.Z != 0.0) ? ((this.Y != 0.0) ? Math.Asin(this.Z / Math.Sqrt(this.Y * this.Y + this.Z * this.Z)) :
            Math.Sign(this.Z) * Pi / 2) : 0.0) + ((this.Y < 0.0) ? Point2D.Pi : 0.0);

        /// <summary> Euler's inclination angle from Point3D(0,0,0) in radians, angle from XZ plane. </summary>
        [XmlIgnore]
        public double Beta => ((this.X != 0.0) ? ((this.Z != 0.0) ? Math.Asin(this.X / Math.Sqrt(this.X * this.X + this.Z * this.Z)) :
            Math.Sign(this.X) * Pi / 2) : 0.0) + ((this.Z < 0.0) ? Point2D.Pi : 0.0);

        /// <summary> Euclidean length of vector to this Point3D from origin O(0,0,0), 3D length of line from O to this point. </summary>
        [XmlIgnore]
        public double Length3D => Math.Sqrt(LengthSquared3D);

        /// <summary> Squared Euclidean length of vector to this Point3D from origin O(0,0,0), 3D squared length of line from O to this point. </summary>
        [XmlIgnore]
        public override double LengthSquared => LengthSquared3D;

        /// <summary> Squared Euclidean length of vector to this Point3D from origin O(0,0,0), 3D squared length of line from O to this point. </summary>
        [XmlIgnore]
        public double LengthSquared3D =>base.LengthSquared2D+this.Z*this.Z;

        /// <summary> Euler's polar angle from Point3D(0,0,0) in radians. If Z=0, angle is 0. </summary>
        [XmlIgnore]
        public double Theta=> Math.Asin(SinTheta);

        /// <summary> Sine of Euler's polar angle from Point3D(0,0,0) in radians. </summary>
        [XmlIgnore]
        public double SinTheta
        {
            get
            {
                // A zero Z returns 0 first, which also covers the origin, where Length3D is 0.
                if (this.Z == 0)
                    return 0;
                else
                {
                    // For example, (0,3,4) gives 4/5 = 0.8. Theta, its arcsine, lies within
                    // -π/2..π/2.
                    return this.Z / this.Length3D;
                }
            }
        }

        /// <summary> Euler's azimuth angle from Point3D(0,0,0) in radians. Alias for the Gamma inherited from Point2D. </summary>
        [XmlIgnore]
        public double Phi => Gamma;

        /// <summary> Sine of Euler's azimuth angle from Point3D(0,0,0) in radians. Alias for the SinGamma inherited from Point2D. </summary>
        [XmlIgnore]
        public double SinPhi => SinGamma;

        #endregion

        #region methods

        #region operator overloads

        /// <summary> Add point p2 to p1. </summary>
        /// <param name="p1"> First point. </param>
        /// <param name="p2"> Second point. </param>
        /// <returns> A new Point3D as sum of point p1 and p2. </returns>
        public static Point3D operator +(Point3D p1, Point3D p2)
        {
            // A null operand acts as zero. The other operand is returned as the same instance, not
            // a copy.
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
            var result = new Point3D() 
            {
                X = p1.X + p2.X, 
                Y = p1.Y + p2.Y,
                Z = p1.Z + p2.Z
            };
            return result;
        }

        /// <summary> Mirror Point3D with point symmetry by origin O(0,0,0). </summary>
        /// <param name="p1"> Point3D to mirror. </param>
        /// <returns> A new Point3D as original Point3D mirrored by point symmetry by origin O(0,0,0). </returns>
        public static Point3D operator -(Point3D p1)
        {
            // Negation always allocates a new point; null stays null.
            if (p1 == null)
            {
                return null;
            }

            var result = new Point3D() 
            {
                X = -p1.X, 
                Y = -p1.Y, 
                Z = -p1.Z}
            ;
            return result;
        }

        /// <summary> Subtract point p2 from p1. </summary>
        /// <param name="p1"> First point. </param>
        /// <param name="p2"> Second point. </param>
        /// <returns> A new Point3D as difference of point p1 and p2. </returns>
        public static Point3D operator -(Point3D p1, Point3D p2)
        {
            // A null p1 yields a new negated p2. A null p2 returns p1 itself, not a copy.
            if (p1 == null)
            {
                if (p2 == null)
                    return null;
                return new Point3D { X = -p2.X, Y = -p2.Y, Z = -p2.Z };
            }
            if (p2 == null)
            {
                return p1;
            }
            var result = new Point3D() 
            { 
                X = p1.X - p2.X, 
                Y = p1.Y - p2.Y, 
                Z = p1.Z - p2.Z 
            };
            return result;
        }

        /// <summary> Scale vector p1 with constant f. </summary>
        /// <param name="p1"> First point, the vector to be scaled. </param>
        /// <param name="f"> Scaling factor. </param>
        /// <returns> A new Point3D scaled by f. </returns>
        public static Point3D operator *(Point3D p1, double f)
        {
            if (p1 == null)
                return null;

            // A zero factor always gives a new origin, even for infinite or NaN coordinates, and
            // never gives -0.0 components.
            if (f != 0)
            {
                var result = new Point3D() { X = p1.X * f, Y = p1.Y * f, Z = p1.Z * f};
                return result;
            }
            else
                return new Point3D();
        }

        /// <summary> Calculate inner product of vector p1 and p2. </summary>
        /// <param name="p1"> First vector. </param>
        /// <param name="p2"> Second vector. </param>
        /// <returns> Inner product. </returns>
        public static double operator *(Point3D p1, Point3D p2)
        {
            // A null on either side counts as the zero vector. For example, (1,2,3)*(4,5,6) =
            // 4+10+18 = 32.
            if (p1 == null)
                return 0;
            if (p2 == null)
                return 0;
            double result = p1.X * p2.X + p1.Y * p2.Y + p1.Z * p2.Z;
            return result;
        }

        /// <summary>Calculate outer product of vector p1 and p2.</summary>
        /// <param name="p1">First vector.</param>
        /// <param name="p2">Second vector.</param>
        /// <returns>Outer product <c>p1xp2</c> as a <see cref="Point3D"/>.</returns>
        public static Point3D operator ^(Point3D p1, Point3D p2)
        {
            // A null on either side gives the zero vector, not null.
            if (p1 == null)
                return new Point3D();
            if (p2 == null)
                return new Point3D();
            // This is right-handed: (1,0,0)^(0,1,0) = (0,0,1). Swapping the operands negates the
            // result.
            return new Point3D() 
            { 
                X = p1.Y * p2.Z - p2.Y * p1.Z, 
                Y = p1.Z * p2.X - p2.Z * p1.X, 
                Z = p1.X * p2.Y - p1.Y * p2.X 
            };
        }

        /// <summary>Divide vector p1 by factor f.</summary>
        /// <param name="p1">First vector.</param>
        /// <param name="f">Divisor factor, should not be 0.</param>
        /// <returns>A new vector from p1 divided by f.</returns>
        public static Point3D operator /(Point3D p1, double f)
        {
            if (p1 == null)
                return null;

            // A zero divisor throws ArgumentException. A null p1 returns null before this check,
            // so null/0 does not throw.
            if (f != 0)
            {
                var result = new Point3D() { X = p1.X / f, Y = p1.Y / f, Z=p1.Z / f};
                return result;
            }
            else
                throw (new ArgumentException());
        }

        /// <summary> Compare the values of the coordinates of two Point3D's. </summary>
        /// <param name="p1"> First Point3D to compare. </param>
        /// <param name="p2"> Second Point3D to compare. </param>
        /// <returns> true if the coordinates are equal, false if not. </returns>
        public static new bool ValuesEqual(Point3D p1, Point3D p2)
        {
            // Z is compared first with the same relative tolerance, then X and Y through the 2D
            // check. Declared with new, this hides Point2D.ValuesEqual rather than overriding it,
            // so the static types at the call site pick the version.
            double maxZval = (Math.Abs(p1.Z) > Math.Abs(p2.Z) ? Math.Abs(p1.Z) : Math.Abs(p2.Z)) * precision;
            if (Math.Abs(p1.Z - p2.Z) <= maxZval)
                return Point2D.ValuesEqual(p1, p2);
            return false;
        }

        /// <summary> Compare two Point3D's for equality, based on their coordinates. </summary>
        /// <param name="p1"> First Point3D to compare. </param>
        /// <param name="p2"> Second Point3D to compare. </param>
        /// <returns> true if the coordinates are considered to be equal, false if not. </returns>
        public static bool operator ==(Point3D p1, Point3D p2)
        {
            // This is chosen only when both operands are typed as Point3D. Mixing a Point3D with a
            // Point2D falls back to the Point2D operator, which ignores Z.
            if (ReferenceEquals(p1, p2))
                return true;
            if (ReferenceEquals(p1, null) || ReferenceEquals(p2, null))
                return false;
            return ValuesEqual(p1, p2);
        }

        /// <summary>Compares two Point3D's for inequality, based on their coordinates.</summary>
        /// <param name="p1"> First Point3D to compare. </param>
        /// <param name="p2"> Second Point3D to compare. </param>
        /// <returns> false if the coordinates are considered to be equal, true if not. </returns>
        public static bool operator !=(Point3D p1, Point3D p2)
        {
            if (ReferenceEquals(p1, p2))
                return false;
            if (ReferenceEquals(p1, null) || ReferenceEquals(p2, null))
                return true;
            return !ValuesEqual(p1, p2);
        }

        /// <summary> Compares two Point3D's for equality, based on their coordinates. </summary>
        /// <param name="obj"> Second Point3D to compare to. </param>
        /// <returns> Result of the value comparison. </returns>
        public override bool Equals(object obj) 
        {
            // A plain Point2D argument converts to null here and yields false, even when X and Y
            // match.
            return Equals(obj as Point3D);
        }

        /// <summary> Compares two Point3D's for equality, based on their coordinates. </summary>
        /// <param name="p3d"> First Point3D to compare to. </param>
        /// <returns> Result of the value comparison. </returns>
        public bool Equals(Point3D p3d)
        {
            // This uses the Point3D == overload, whose reference checks handle null without
            // recursing into Equals.
            if (p3d == null)
                return false;
            return ValuesEqual(this, p3d);
        }

        /// <summary> Get the hashcode for Point3D. </summary>
        /// <returns> Hashcode for Point3D. </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion operator overloads

        #endregion methods
    }
}
