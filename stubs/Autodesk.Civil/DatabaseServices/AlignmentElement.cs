// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the geometry of an alignment element.
using System;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// The geometry of one element of an alignment (line, arc or spiral): where it starts, its
    /// start direction (radians, counter-clockwise from the X axis), length and curvature. Lines
    /// and arcs are exact; a spiral's curvature changes linearly along it and its points are
    /// integrated numerically.
    /// </summary>
    internal partial class AlignmentElement
    {
        public double StartStation;
        public double Length;
        public Point2d StartPoint;
        public double StartDirection;
        /// <summary>Signed curvature at the start and at the end (positive turns left).</summary>
        public double CurvatureStart;
        public double CurvatureEnd;

        public double EndStation
        {
            get { return StartStation + Length; }
        }

        public double DirectionAt(double s)
        {
            return StartDirection + CurvatureStart * s + (CurvatureEnd - CurvatureStart) * s * s / (2 * Length);
        }

        public Point2d PointAt(double s)
        {
            if (CurvatureStart == CurvatureEnd)
            {
                if (CurvatureStart == 0)
                    return new Point2d(StartPoint.X + s * Math.Cos(StartDirection), StartPoint.Y + s * Math.Sin(StartDirection));
                double r = 1 / CurvatureStart;
                return new Point2d(StartPoint.X + r * (Math.Sin(DirectionAt(s)) - Math.Sin(StartDirection)),
                    StartPoint.Y - r * (Math.Cos(DirectionAt(s)) - Math.Cos(StartDirection)));
            }
            // Simpson's rule over the direction along the spiral.
            const int n = 200;
            double h = s / n, x = 0, y = 0;
            for (int i = 0; i <= n; i++)
            {
                double f = i == 0 || i == n ? 1 : (i % 2 == 1 ? 4 : 2);
                double t = DirectionAt(i * h);
                x += f * Math.Cos(t);
                y += f * Math.Sin(t);
            }
            return new Point2d(StartPoint.X + x * h / 3, StartPoint.Y + y * h / 3);
        }

        public Point2d EndPoint
        {
            get { return PointAt(Length); }
        }

        public double EndDirection
        {
            get { return DirectionAt(Length); }
        }

        /// <summary>Where the start tangent meets the end tangent.</summary>
        public Point2d TangentIntersection
        {
            get
            {
                var e = EndPoint;
                double c0 = Math.Cos(StartDirection), s0 = Math.Sin(StartDirection);
                double c1 = Math.Cos(EndDirection), s1 = Math.Sin(EndDirection);
                double det = c0 * s1 - s0 * c1;
                double t = ((e.X - StartPoint.X) * s1 - (e.Y - StartPoint.Y) * c1) / det;
                return new Point2d(StartPoint.X + t * c0, StartPoint.Y + t * s0);
            }
        }
    }
}
