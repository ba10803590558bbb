/*
 * Holds an analytical point for a BElement: its coordinates, the element side it refers to, and
 * optional untyped data, all fixed at construction and readable only through getters.
 */
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Bridge.Analytical
{
    public class BAnalyticalPoint : BExtensionChildObject<BElement>
    {
        private readonly BXyz _Point;
        private readonly object _AnalyticalData;
        private readonly BElementSide _Side;
        public BAnalyticalPoint(BElement element, BXyz point, BElementSide side, object analyticalData = null)
            : base(element)
        {
            _Point = point;
            _Side = side;
            _AnalyticalData = analyticalData;
        }
        public BXyz Point { get { return _Point; } }
        public object AnalyticalData { get { return _AnalyticalData; } }
        public BElementSide Side { get { return _Side; } }
        /// <summary>
        /// The text shows the point and any data, separated by one space, but leaves out Side, so
        /// two points that differ only in side print the same.
        /// </summary>
        public override string ToString()
        {
            string ss = AnalyticalData != null ? (" " + AnalyticalData.ToString()) : null;
            return string.Format("{0}{1}", Point.ToString(), ss);
        }
    }
}
