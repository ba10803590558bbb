// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a triangulated ground surface.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A ground surface of triangles; its elevation is the plane of the triangle under a point.</summary>
    public partial class Surface : DBObject
    {
        internal readonly List<Point3d[]> Triangles = new List<Point3d[]>();

        public string Name { get; set; }

        /// <summary>The elevation at a plan point; NaN where no triangle lies under it.</summary>
        public double FindElevationAtXY(double x, double y)
        {
            foreach (var t in Triangles)
            {
                double d = (t[1].Y - t[2].Y) * (t[0].X - t[2].X) + (t[2].X - t[1].X) * (t[0].Y - t[2].Y);
                double a = ((t[1].Y - t[2].Y) * (x - t[2].X) + (t[2].X - t[1].X) * (y - t[2].Y)) / d;
                double b = ((t[2].Y - t[0].Y) * (x - t[2].X) + (t[0].X - t[2].X) * (y - t[2].Y)) / d;
                double c = 1 - a - b;
                if (a >= -1e-9 && b >= -1e-9 && c >= -1e-9)
                    return a * t[0].Z + b * t[1].Z + c * t[2].Z;
            }
            return double.NaN;
        }

        /// <summary>Where (0..1 along it) the segment from p to q crosses the triangles' edges.</summary>
        internal IEnumerable<double> EdgeCrossings(Point2d p, Point2d q)
        {
            foreach (var t in Triangles)
            {
                for (int i = 0; i < 3; i++)
                {
                    Point3d a = t[i], b = t[(i + 1) % 3];
                    double rx = q.X - p.X, ry = q.Y - p.Y, sx = b.X - a.X, sy = b.Y - a.Y;
                    double cross = rx * sy - ry * sx;
                    if (Math.Abs(cross) < 1e-12)
                        continue;
                    double u = ((a.X - p.X) * sy - (a.Y - p.Y) * sx) / cross;
                    double v = ((a.X - p.X) * ry - (a.Y - p.Y) * rx) / cross;
                    if (u > 0 && u < 1 && v >= 0 && v <= 1)
                        yield return u;
                }
            }
        }
    }
}
