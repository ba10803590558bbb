using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace REX.Bridges.Common.Geometry
{
    /// <summary>
    /// Straight segment from Start to End.
    /// </summary>
    public class BLine : BCurve
    {
        private const double Tolerance = 1e-9;

        public BLine(BXyz start, BXyz end)
            : base(start, end, end.Subtract(start).Length)
        {
        }

        public override BCurve GetFlipped()
        {
            return new BLine(End, Start);
        }

        public override GraphicsPath AsDrawable(Size size, BXyz topLeft, BXyz bottomRight)
        {
            var path = new GraphicsPath();
            path.AddLine(Start.AsDrawable(size, topLeft, bottomRight), End.AsDrawable(size, topLeft, bottomRight));
            return path;
        }

        public override GraphicsPath AsDrawableYZ(Size size, BXyz topLeft, BXyz bottomRight)
        {
            var path = new GraphicsPath();
            path.AddLine(Start.AsDrawableYZ(size, topLeft, bottomRight), End.AsDrawableYZ(size, topLeft, bottomRight));
            return path;
        }

        /// <summary>
        /// True when the two segments meet in plan (XY), ends included.
        /// </summary>
        public override bool IntersectsHorizontal(BLine line)
        {
            double t, u;
            return GetParameters(Start.X, Start.Y, End.X, End.Y, line.Start.X, line.Start.Y, line.End.X, line.End.Y, out t, out u)
                && IsOnSegment(t) && IsOnSegment(u);
        }

        /// <summary>
        /// The point where the two segments cross in plan (XY); Z is taken along the first line.
        /// Returns <see cref="BXyz.Zero"/> when the segments do not cross.
        /// </summary>
        public static BXyz GetIntersectionXY(BLine line, BLine other)
        {
            double t, u;
            if (!GetParameters(line.Start.X, line.Start.Y, line.End.X, line.End.Y, other.Start.X, other.Start.Y, other.End.X, other.End.Y, out t, out u)
                || !IsOnSegment(t) || !IsOnSegment(u))
            {
                return BXyz.Zero;
            }
            return line.Start + (line.End - line.Start) * t;
        }

        /// <summary>
        /// The point where the two lines, taken as unbounded, cross in the YZ plane; X is taken
        /// along the first line. Returns <see cref="BXyz.Zero"/> for parallel lines.
        /// </summary>
        public static BXyz GetIntersectionYZ(BLine line, BLine other)
        {
            double t, u;
            if (!GetParameters(line.Start.Y, line.Start.Z, line.End.Y, line.End.Z, other.Start.Y, other.Start.Z, other.End.Y, other.End.Z, out t, out u))
            {
                return BXyz.Zero;
            }
            return line.Start + (line.End - line.Start) * t;
        }

        private static bool IsOnSegment(double parameter)
        {
            return parameter >= -Tolerance && parameter <= 1 + Tolerance;
        }

        /// <summary>
        /// Solves a + t (b - a) = c + u (d - c) in two coordinates; false for parallel lines.
        /// </summary>
        private static bool GetParameters(double ax, double ay, double bx, double by, double cx, double cy, double dx, double dy, out double t, out double u)
        {
            double rx = bx - ax, ry = by - ay, sx = dx - cx, sy = dy - cy;
            double denominator = rx * sy - ry * sx;
            if (Math.Abs(denominator) < Tolerance)
            {
                t = u = double.NaN;
                return false;
            }
            double qx = cx - ax, qy = cy - ay;
            t = (qx * sy - qy * sx) / denominator;
            u = (qx * ry - qy * rx) / denominator;
            return true;
        }
    }
}
