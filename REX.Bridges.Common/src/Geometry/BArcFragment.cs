/*
 * Models a circular arc about a centre point, keeping its radius, two angles and end points, and
 * gives the base curve the arc length. Drawing, flipping and plan intersection all work from
 * GetPoints, which samples the arc as 17 points. Drawing joins those points into a polyline, and
 * intersection tests each chord as a BLine. GetPoints takes the sweep from the end points'
 * directions about Mid, not from the stored angles.
 */
using System;


namespace REX.Bridges.Common.Geometry
{
    /// <summary>
    /// A class which represents a curve[arc].
    /// </summary>
    public class BArcFragment : BCurve
    {
        #region Constructor

        /// <summary>
        /// The base curve receives the length of the span between the two angles. A quarter arc
        /// with a radius of 2 receives about 3.14.
        /// </summary>
        public BArcFragment(BXyz mid, double radius, double startAngleRad, double endAngleRad, BXyz startpoint, BXyz endpoint)
            : base(startpoint, endpoint, Math.Abs(endAngleRad - startAngleRad) * radius)
        {
            this.Mid = mid;
            this.Radius = radius;
            this.StartAngleRad = startAngleRad;
            this.EndAngleRad = endAngleRad;
        }

        #endregion

        #region Properties

        public BXyz Mid { get; private set; }

        public double Radius { get; private set; }

        public double StartAngleRad { get; private set; }

        public double EndAngleRad { get; private set; }

        #endregion

        #region BCurve

        public override BCurve GetFlipped()
        {
            // Swapping both the angles and the end points reverses direction. The length passed to
            // the base is unchanged because it uses the absolute difference.
            return new BArcFragment(Mid, Radius, EndAngleRad, StartAngleRad, End, Start);
        }

        public override System.Drawing.Drawing2D.GraphicsPath AsDrawable(System.Drawing.Size size, BXyz topLeft, BXyz bottomRight)
        {
            var points = GetPoints();
            var drawable = new System.Drawing.Point[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                drawable[i] = points[i].AsDrawable(size, topLeft, bottomRight);
            }
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            // AddLines joins the mapped points into one open polyline, so the arc is drawn as 16
            // chords.
            path.AddLines(drawable);
            return path;
        }

        public override System.Drawing.Drawing2D.GraphicsPath AsDrawableYZ(System.Drawing.Size size, BXyz topLeft, BXyz bottomRight)
        {
            var points = GetPoints();
            var drawable = new System.Drawing.Point[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                drawable[i] = points[i].AsDrawableYZ(size, topLeft, bottomRight);
            }
            var path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddLines(drawable);
            return path;
        }

        /// <summary>
        /// Tests the chords of the arc against the line in plan.
        /// </summary>
        public override bool IntersectsHorizontal(BLine line)
        {
            var points = GetPoints();
            // Starting at 1 pairs each point with the one before it, and the first chord that
            // crosses ends the search.
            for (int i = 1; i < points.Length; i++)
            {
                if (new BLine(points[i - 1], points[i]).IntersectsHorizontal(line))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Points on the arc about Mid from the start point to the end point, in the plane the
        /// three points span.
        /// </summary>
        private BXyz[] GetPoints()
        {
            const int segments = 16;
            BXyz u = Start - Mid;
            BXyz w = End - Mid;
            double cos = u.Dot(w) / (u.Length * w.Length);
            // Clamping keeps rounding from pushing the cosine past ±1, where Acos returns NaN.
            // Acos lies in 0 to π, so the sweep is at most a half turn.
            double angle = Math.Acos(Math.Max(-1.0, Math.Min(1.0, cos)));
            var points = new BXyz[segments + 1];
            for (int i = 0; i <= segments; i++)
            {
                double t = (double)i / segments;
                // A near-zero sine means the ends point the same or opposite way from Mid, and the
                // formula below divides by it. In that case the points fall on the straight line
                // between the ends.
                if (Math.Abs(Math.Sin(angle)) < 1e-12)
                {
                    points[i] = Start + (End - Start) * t;
                }
                else
                {
                    // For a quarter arc with perpendicular u and w of length r, t = 0.5 gives Mid
                    // + 0.707(u + w), which lies r from Mid.
                    points[i] = Mid + (u * Math.Sin((1 - t) * angle) + w * Math.Sin(t * angle)) / Math.Sin(angle);
                }
            }
            return points;
        }

        #endregion
    }
}
