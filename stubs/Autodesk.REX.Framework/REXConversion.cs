// Stand-in for the extension framework (Autodesk.REX.Framework): number formatting.
using System;
using System.Globalization;

namespace Autodesk.REX.Framework
{
    public static partial class REXConversion
    {
        /// <summary>
        /// Rounds the value to the step (when above zero) and writes it with as many decimals as the step has,
        /// and at least minDecimals.
        /// </summary>
        public static string Format(double value, double step, int minDecimals)
        {
            int decimals = Math.Max(0, minDecimals);
            if (step > 0)
            {
                value = Math.Round(value / step) * step;
                decimals = Math.Max(decimals, Decimals(step));
            }
            return value.ToString("F" + decimals, CultureInfo.InvariantCulture);
        }

        /// <summary>Number of decimals a step such as 0.001 (3) or 1.0 (0) needs.</summary>
        public static int Decimals(double step)
        {
            int d = 0;
            while (d < 10 && Math.Abs(step * Math.Pow(10, d) - Math.Round(step * Math.Pow(10, d))) > 1e-9)
                d++;
            return d;
        }
    }
}
