/*
 * Holds a single-precision 3D point. Every constructor funnels into the float one, so double and
 * SpaceXYZ inputs are narrowed to float and a missing Z becomes 0.
 */
namespace RoadDataModel.Road
{
    public class Point3Df
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Z { get; set; }

        public Point3Df()
        {
            X = 0;
            Y = 0;
            Z = 0;
        }
        public Point3Df(float _x, float _y, float _z)
        {
            X = _x;
            Y = _y;
            Z = _z;
        }
        public Point3Df(double x, double y, double z)
            : this((float)x, (float)y, (float)z)
        {

        }
        /// <summary>
        /// A missing Z is taken as 0.
        /// </summary>
        public Point3Df(Common.SpaceXYZ point)
            : this(point.X, point.Y, point.Z ?? 0)
        {
        }
        public override string ToString()
        {
            // N4 prints four decimals with the current culture's separators, so 1234.5 shows as
            // 1,234.5000 under an English culture.
            return "{" + X.ToString("N4") + ", " + Y.ToString("N4") + ", " + Z.ToString("N4") + "}";
        }
    }

}
