/*
 * Abstract base for drawable curves. It stores start point, end point and length exactly as the
 * constructor receives them and exposes them through virtual properties. Subclasses supply a
 * reversed copy, GraphicsPath output for two projections within a size and a corner box, and a
 * test against a horizontal line.
 */
namespace REX.Bridges.Common.Geometry
{
    public abstract class BCurve
    {
        private BXyz _End;

        private double _Length;

        private BXyz _Start;

        /// <summary>
        /// Length is stored as given; nothing here checks it against the start and end points.
        /// </summary>
        protected BCurve(BXyz start, BXyz end, double length)
        {
            this._Start = start;
            this._End = end;
            this._Length = length;
        }

        public abstract BCurve GetFlipped();

        public abstract System.Drawing.Drawing2D.GraphicsPath AsDrawable(System.Drawing.Size size, BXyz topLeft, BXyz bottomRight);

        public abstract System.Drawing.Drawing2D.GraphicsPath AsDrawableYZ(System.Drawing.Size size, BXyz topLeft, BXyz bottomRight);

        public virtual BXyz End
        {
            get { return this._End; }
        }

        public virtual double Length
        {
            get { return this._Length; }
        }

        public virtual BXyz Start
        {
            get { return this._Start; }
        }

        public abstract bool IntersectsHorizontal(BLine line);
    }
}
