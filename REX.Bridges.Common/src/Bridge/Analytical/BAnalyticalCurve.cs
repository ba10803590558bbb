/*
 * Holds one BCurve together with optional, untyped analytical data for a BElement, which the
 * BExtensionChildObject base keeps as the owner, and prints both as one string.
 */
using REX.Bridges.Common.Extension;
using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge.Analytical
{
    public class BAnalyticalCurve : BExtensionChildObject<BElement>
    {
        private readonly BCurve _Curve;
        private object _AnalyticalData;

        public BAnalyticalCurve(BElement element, BCurve curve, object analyticalData = null)
            : base(element)
        {
            _Curve = curve;
            _AnalyticalData = analyticalData;
        }

        public BCurve Curve { get { return _Curve; } }
        public object AnalyticalData { get { return _AnalyticalData; } }

        public override string ToString()
        {
            // Without data, ss stays null and string.Format writes null as empty, so only the
            // curve text appears; otherwise a single space separates the curve text from the data
            // text.
            string ss = AnalyticalData != null ? (" " + AnalyticalData.ToString()) : null;
            return string.Format("{0}{1}", Curve.ToString(), ss);
        }
    }
}
