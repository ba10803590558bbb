// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a 2D polyline in the plane of its
// normal (the host's arbitrary-axis rule gives the plane's X and Y axes).
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Polyline : Curve
    {
        readonly List<Point2d> _Vertices = new List<Point2d>();

        public Vector3d Normal { get; set; } = new Vector3d(0, 0, 1);

        public int NumberOfVertices { get { return _Vertices.Count; } }

        /// <summary>Inserts a vertex (bulge and widths are not kept: the segments are straight).</summary>
        public void AddVertexAt(int index, Point2d point, double bulge, double startWidth, double endWidth)
        {
            _Vertices.Insert(index, point);
        }

        /// <summary>The vertex in world coordinates: X and Y along the plane's axes.</summary>
        public Point3d GetPoint3dAt(int index)
        {
            Vector3d x, y;
            PlaneAxes(Normal, out x, out y);
            Point2d p = _Vertices[index];
            return new Point3d(x.X * p.X + y.X * p.Y, x.Y * p.X + y.Y * p.Y, x.Z * p.X + y.Z * p.Y);
        }

        /// <summary>Whether the last vertex repeats the first.</summary>
        public bool IsClosedOutline
        {
            get { return _Vertices.Count > 2 && _Vertices[0].X == _Vertices[_Vertices.Count - 1].X && _Vertices[0].Y == _Vertices[_Vertices.Count - 1].Y; }
        }

        /// <summary>The host's arbitrary-axis rule: the X axis of the plane with this normal, and Y = normal x X.</summary>
        internal static void PlaneAxes(Vector3d normal, out Vector3d x, out Vector3d y)
        {
            Vector3d n = normal.GetNormal();
            Vector3d w = Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? Vector3d.YAxis : new Vector3d(0, 0, 1);
            x = w.CrossProduct(n).GetNormal();
            y = n.CrossProduct(x).GetNormal();
        }
    }
}
