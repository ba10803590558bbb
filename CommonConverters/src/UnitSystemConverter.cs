namespace CommonConverters
{
    using System.Collections.Generic;

    /// <summary>
    ///   The unit system converter.
    /// </summary>
    public static class UnitSystemConverter
    {
        /// <summary>
        ///   The _metric units.
        /// </summary>
        private static readonly List<string> _metric = new List<string> { "mm", "cm", "dm", "m", "km" };

        /// <summary>
        ///   The _imperial units.
        /// </summary>
        private static readonly List<string> _imperial = new List<string> { "in", "ft", "yd", "mi", "'", "\"" };

        /// <summary>
        ///   Gets the metric units.
        /// </summary>
        public static List<string> MetricUnits
        {
            // The field is readonly, but the list it returns can still be changed by callers.
            get
            {
                return _metric;
            }
        }

        /// <summary>
        ///   Gets the imperial units.
        /// </summary>
        public static List<string> ImperialUnits
        {
            get
            {
                return _imperial;
            }
        }
    }
}
