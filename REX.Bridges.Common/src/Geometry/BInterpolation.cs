/*
 * Base class offering one-dimensional Hermite interpolation between y1 and y2, with end tangents
 * taken from the neighbouring values y0 and y3.
 */
namespace REX.Bridges.Common.Geometry
{
    public abstract class BInterpolation
    {
        /// <summary>
        /// mu runs from 0, which gives y1, to 1, which gives y2. Tension 1 flattens both tangents
        /// to zero, and bias shifts their weight toward the earlier or later difference. Example:
        /// values 0, 1, 2 and 3 with mu 0.5 and no tension or bias give 1.5.
        /// </summary>
        protected static double HermiteInterpolate(double y0, double y1, double y2, double y3, double mu, double tension, double bias)
        {
            double m0, m1;
            double mu2 = mu * mu;
            double mu3 = mu2 * mu;

            m0 = (y1 - y0) * (1 + bias) * (1 - tension) / 2;
            m0 += (y2 - y1) * (1 - bias) * (1 - tension) / 2;
            m1 = (y2 - y1) * (1 + bias) * (1 - tension) / 2;
            m1 += (y3 - y2) * (1 - bias) * (1 - tension) / 2;

            var a0 = (2 * mu3 - 3 * mu2 + 1);
            var a1 = (mu3 - 2 * mu2 + mu);
            var a2 = (mu3 - mu2);
            var a3 = (-2 * mu3 + 3 * mu2);

            return (a0 * y1 + a1 * m0 + a2 * m1 + a3 * y2);
        }

        public static double Hermite(double y0, double y1, double y2, double y3, double mu)
        {
            return HermiteInterpolate(y0, y1, y2, y3, mu, 0, 0);
        }
    }
}
