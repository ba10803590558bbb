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
        /// The base curve receives 2πr as its length, the full circle, and not the span between the
        /// two angles. With a radius of 2 it receives about 12.57.
        /// </summary>
        public BArcFragment(BXyz mid, double radius, double startAngleRad, double endAngleRad, BXyz startpoint, BXyz endpoint)
            : base(startpoint, endpoint, 2 * Math.PI * radius)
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
    }
}
