// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a circle.
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Circle : Entity
    {
        public Circle(Point3d center, Vector3d normal, double radius)
        {
            Center = center;
            Normal = normal;
            Radius = radius;
        }

        public Point3d Center { get; set; }

        public Vector3d Normal { get; set; }

        public double Radius { get; set; }
    }
}
