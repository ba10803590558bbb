// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Geometry): the axes and a vector's transformation.
namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Vector3d
    {
        public static Vector3d XAxis { get { return new Vector3d(1, 0, 0); } }
        public static Vector3d YAxis { get { return new Vector3d(0, 1, 0); } }

        /// <summary>The vector transformed by the matrix (without its displacement).</summary>
        public Vector3d TransformBy(Matrix3d m)
        {
            return m.Apply(new Point3d(X, Y, Z)) - m.Apply(new Point3d(0, 0, 0));
        }

        public static Vector3d operator /(Vector3d v, double d)
        {
            return new Vector3d(v.X / d, v.Y / d, v.Z / d);
        }

        public Vector3d CrossProduct(Vector3d v)
        {
            return new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        }

        public Vector3d GetNormal()
        {
            double l = Length;
            return l == 0 ? this : new Vector3d(X / l, Y / l, Z / l);
        }
    }
}
