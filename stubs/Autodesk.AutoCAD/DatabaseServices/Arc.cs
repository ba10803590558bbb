// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): an arc by centre, normal, radius and
// start and end angles (in the arc's plane).
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Arc : Curve
    {
        public Arc(Point3d center, Vector3d normal, double radius, double startAngle, double endAngle)
        {
            Center = center;
            Normal = normal;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public Point3d Center { get; set; }
        public Vector3d Normal { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }

        public Point3d StartPoint { get { return PointAt(StartAngle); } }
        public Point3d EndPoint { get { return PointAt(EndAngle); } }

        Point3d PointAt(double angle)
        {
            Vector3d x, y;
            Polyline.PlaneAxes(Normal, out x, out y);
            double c = Math.Cos(angle) * Radius, s = Math.Sin(angle) * Radius;
            return Center + new Vector3d(x.X * c + y.X * s, x.Y * c + y.Y * s, x.Z * c + y.Z * s);
        }
    }
}
