// Stand-in for the CAD host's .NET API. (Geometry): a 3D transformation matrix.
using System;
using System.Globalization;
using System.Linq;
namespace Autodesk.AutoCAD.Geometry
{
    /// <summary>
    /// A 4x4 matrix acting on column vectors: p' = M * p. A * B applies B first, then A.
    /// </summary>
    public partial struct Matrix3d
    {
        private double[] _m;

        internal Matrix3d(double[] m)
        {
            _m = m;
        }

        private double[] M
        {
            // A default or Identity matrix has no array and reads as identity here, while a
            // default Matrix3d in the host API is all zeros; Identity stays identity in both.
            get { return _m ?? (_m = new double[] { 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1 }); }
        }

        public double this[int row, int column]
        {
            get { return M[row * 4 + column]; }
        }

        public static Matrix3d Identity
        {
            get { return new Matrix3d(null); }
        }

        public bool IsEqualTo(Matrix3d other, double tolerance = 1e-9)
        {
            for (int i = 0; i < 16; i++)
                if (Math.Abs(M[i] - other.M[i]) > tolerance)
                    return false;
            return true;
        }

        public static Matrix3d operator *(Matrix3d a, Matrix3d b)
        {
            var r = new double[16];
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    for (int k = 0; k < 4; k++)
                        r[i * 4 + j] += a.M[i * 4 + k] * b.M[k * 4 + j];
            return new Matrix3d(r);
        }

        public static Matrix3d Displacement(Vector3d v)
        {
            return new Matrix3d(new double[] { 1, 0, 0, v.X, 0, 1, 0, v.Y, 0, 0, 1, v.Z, 0, 0, 0, 1 });
        }

        public static Matrix3d Scaling(double s, Point3d center)
        {
            return new Matrix3d(new double[] { s, 0, 0, center.X * (1 - s), 0, s, 0, center.Y * (1 - s), 0, 0, s, center.Z * (1 - s), 0, 0, 0, 1 });
        }

        /// <summary>Counter-clockwise rotation by angle (radians) about the axis through center.</summary>
        public static Matrix3d Rotation(double angle, Vector3d axis, Point3d center)
        {
            double l = axis.Length, x = axis.X / l, y = axis.Y / l, z = axis.Z / l;
            double c = Math.Cos(angle), s = Math.Sin(angle), t = 1 - c;
            var rotation = new Matrix3d(new double[]
            {
                t * x * x + c, t * x * y - s * z, t * x * z + s * y, 0,
                t * x * y + s * z, t * y * y + c, t * y * z - s * x, 0,
                t * x * z - s * y, t * y * z + s * x, t * z * z + c, 0,
                0, 0, 0, 1
            });
            return Displacement(center - new Point3d()) * rotation * Displacement(new Point3d() - center);
        }

        /// <summary>The frame the matrix maps the world frame to.</summary>
        public CoordinateSystem3d CoordinateSystem3d
        {
            get
            {
                return new CoordinateSystem3d(new Point3d(M[3], M[7], M[11]),
                    new Vector3d(M[0], M[4], M[8]), new Vector3d(M[1], M[5], M[9]));
            }
        }

        internal Point3d Apply(Point3d p)
        {
            return new Point3d(
                M[0] * p.X + M[1] * p.Y + M[2] * p.Z + M[3],
                M[4] * p.X + M[5] * p.Y + M[6] * p.Z + M[7],
                M[8] * p.X + M[9] * p.Y + M[10] * p.Z + M[11]);
        }

        public override string ToString()
        {
            // Writes the 16 entries row by row as one flat comma list in round-trip format, where
            // the host API writes each row in its own parentheses.
            return string.Join(",", M.Select(item => item.ToString("R", CultureInfo.InvariantCulture)));
        }
    }
}
