// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Geometry): distances and vectors between points.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Point3d
    {
        public double DistanceTo(Point3d other)
        {
            return (other - this).Length;
        }

        public Vector3d GetAsVector()
        {
            return new Vector3d(X, Y, Z);
        }

        public Vector3d GetVectorTo(Point3d other)
        {
            return other - this;
        }
    }
}
