/*
 * Rotates a point about a base point in the XY plane, with one overload for SpaceXYZ and one for
 * TopographyPoint using the same math. Each overload writes the new X and Y into the point passed
 * in and returns that same object, so the caller's point is changed, while Z stays as it was.
 */
using System;

namespace BrinoZa.Components.Viewer.Data
{
    public static class GeomUtility
    {
        /// <summary>
        /// </summary>
        /// <param name="pointToRotate"></param>
        /// <param name="basePoint"></param>
        /// <param name="rotationAngleRad"></param>
        /// <returns></returns>
        public static SpaceXYZ RoatatePoint(SpaceXYZ pointToRotate, SpaceXYZ basePoint, double rotationAngleRad)
        {
            // With Y pointing up this turns the offset clockwise: point (1,0) about (0,0) by π/2
            // gives u = 0 and v = -1, so the result is (0,-1).
            double u = (pointToRotate.X - basePoint.X)*Math.Cos(rotationAngleRad) +
                       (pointToRotate.Y - basePoint.Y)*Math.Sin(rotationAngleRad);
            double v = -(pointToRotate.X - basePoint.X)*Math.Sin(rotationAngleRad) +
                       (pointToRotate.Y - basePoint.Y)*Math.Cos(rotationAngleRad);
            pointToRotate.X = u + basePoint.X;
            pointToRotate.Y = v + basePoint.Y;
            return pointToRotate;
        }


        public static TopographyPoint RoatatePoint(TopographyPoint pointToRotate, SpaceXYZ basePoint, double rotationAngleRad)
        {
            double u = (pointToRotate.X - basePoint.X) * Math.Cos(rotationAngleRad) +
                       (pointToRotate.Y - basePoint.Y) * Math.Sin(rotationAngleRad);
            double v = -(pointToRotate.X - basePoint.X) * Math.Sin(rotationAngleRad) +
                       (pointToRotate.Y - basePoint.Y) * Math.Cos(rotationAngleRad);
            pointToRotate.X = u + basePoint.X;
            pointToRotate.Y = v + basePoint.Y;
            return pointToRotate;
        }
    }
}
