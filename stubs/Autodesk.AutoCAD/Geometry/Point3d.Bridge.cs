// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Geometry): a point moved by a vector.
namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Point3d
    {
        public static Point3d Origin
        {
            get { return new Point3d(); }
        }

        public Point3d Add(Vector3d vector)
        {
            return this + vector;
        }
    }
}
