/*
 * Holds an ordered list of 3D points as a curve and draws it as a smooth curve through them, in
 * either of two projections. Drawing maps every point to a drawing coordinate and hands the array
 * to GraphicsPath.AddCurve. Start and end of the curve come from the first and last points.
 * Flipping builds a new spline from the reversed points.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace REX.Bridges.Common.Geometry
{
    public class BCardinalSpline : BCurve
    {
        private ReadOnlyCollection<BXyz> _Points;

        /// <summary>
        /// Needs at least one point, because the base call reads points[0] before the body runs, so
        /// an empty list throws there. A list that is already a ReadOnlyCollection is kept as is.
        /// Any other list is wrapped rather than copied, so later edits to it show through Points.
        /// </summary>
        public BCardinalSpline(IList<BXyz> points)
            : base(points[0], points[points.Count - 1], GetLength(points))
        {
            this._Points = points as ReadOnlyCollection<BXyz>;
            if (this._Points == null)
            {
                this._Points = new ReadOnlyCollection<BXyz>(points);
            }
        }

        /// <summary>
        /// The cast sends the array to the list constructor instead of back to this one.
        /// </summary>
        public BCardinalSpline(params BXyz[] points)
            : this((IList<BXyz>)points) { }

        public override GraphicsPath AsDrawable(Size size, BXyz topLeft, BXyz bottomRight)
        {
            var points = new Point[this.Points.Count];
            for (int i = 0; i < this.Points.Count; i++)
            {
                points[i] = this.Points[i].AsDrawable(size, topLeft, bottomRight);
            }

            var path = new GraphicsPath();
            path.AddCurve(points);
            return path;
        }

        public override GraphicsPath AsDrawableYZ(Size size, BXyz topLeft, BXyz bottomRight)
        {
            var points = new Point[this.Points.Count];
            for (int i = 0; i < this.Points.Count; i++)
            {
                points[i] = this.Points[i].AsDrawableYZ(size, topLeft, bottomRight);
            }

            var path = new GraphicsPath();
            path.AddCurve(points);
            return path;
        }

        public override BCurve GetFlipped()
        {
            // Copies the points first so that reversing leaves this spline's own list unchanged.
            var points = new List<BXyz>(Points);
            points.Reverse();

            return new BCardinalSpline(points);
        }

        public static double GetLength(IList<BXyz> points)
        {
            var length = 0d;

            return length;
        }

        public virtual ReadOnlyCollection<BXyz> Points
        {
            get { return this._Points; }
        }

        public override bool IntersectsHorizontal(BLine line)
        {
            throw new System.NotImplementedException();
        }
    }
}
