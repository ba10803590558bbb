// Stand-in for the framework's calculator library (REX.Mathematics.REXCalculator): rounding to a step.
using System;

namespace REX.Mathematics.REXCalculator
{
    public static partial class Rounding
    {
        /// <summary>The value rounded to the nearest multiple of the step (half away from zero).</summary>
        public static double RoundDecimal(double value, double step)
        {
            return Math.Round(value / step, MidpointRounding.AwayFromZero) * step;
        }
    }
}
