using System;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Exceptions;

namespace RoadDataModel.Common
{
    /// <summary>
    /// Utility class for mathemathical calculations
    /// </summary>
    public static class GeomUtility
    {
        /// <summary>
        /// One tenth of the comparison tolerance, so components snapped to zero stay well inside
        /// the equality test.
        /// </summary>
        public static double Epsilon = Constants.DeltaInDoubleComparsion / 10;

        #region Calculations

        /// <summary>
        /// Calculate Distance between 2 points
        /// </summary>
        /// <param name="p1">first point</param>
        /// <param name="p2">second point</param>
        /// <returns>distance between points</returns>
        public static double GetLength(SpaceXYZ p1, SpaceXYZ p2)
        {
            // Clones are rounded so the input points are not changed.
            var point1 = p1.Clone();
            var point2 = p2.Clone();

            RoundPoint(point1);
            RoundPoint(point2);

            // The differences are taken from the unrounded inputs, not from the rounded clones.
            double dx = p1.X - p2.X;
            double dy = p1.Y - p2.Y;
            double dz = 0;
            // Height counts only when both points have Z; otherwise the distance is planar.
            if (p1.Z.HasValue)
            {
                if (p2.Z.HasValue)
                {
                    dz = p1.Z.Value - p2.Z.Value;
                }
            }

            // Each square is rounded to 6 places before the root, e.g. dx=3, dy=4 gives 5.
            return Round(Math.Sqrt(Round(dx * dx) + Round(dy * dy) + Round(dz * dz)));
        }

        /// <summary>
        /// Calculate length of a vector
        /// </summary>
        /// <param name="vector">vector</param>
        /// <returns>length</returns>
        public static double GetLength(SpaceXYZ vector)
        {
            double dx = vector.X;
            double dy = vector.Y;
            double dz = 0;
            if (vector.Z.HasValue)
            {
                dz = vector.Z.Value;
            }

            return Round(Math.Sqrt(Round(dx * dx) + Round(dy * dy) + Round(dz * dz)));
        }

        /// <summary>
        /// Calculates the movement vector between two points
        /// </summary>
        /// <param name="pStart">Movement start point</param>
        /// <param name="pEnd">Movement end point</param>
        /// <returns>Movement Vector</returns>
        public static SpaceXYZ SubXYZ(SpaceXYZ pEnd, SpaceXYZ pStart)
        {
            // Cloning keeps the name, code and segments of pEnd on the result vector.
            var movementVector = pEnd.Clone();
            movementVector.X = pEnd.X - pStart.X;
            movementVector.Y = pEnd.Y - pStart.Y;

            // If either Z is missing, the result keeps pEnd's Z unchanged rather than a
            // difference.
            if (pEnd.Z.HasValue)
            {
                if (pStart.Z.HasValue)
                {
                    movementVector.Z = pEnd.Z.Value - pStart.Z.Value;
                }
            }

            // Components below Epsilon are set to exactly zero so later sign and angle tests do
            // not react to rounding noise.
            if (Math.Abs(movementVector.X) < Epsilon)
            {
                movementVector.X = 0;
            }

            if (Math.Abs(movementVector.Y) < Epsilon)
            {
                movementVector.Y = 0;
            }

            if (movementVector.Z.HasValue)
            {
                if (Math.Abs(movementVector.Z.Value) < Epsilon)
                {
                    movementVector.Z = 0;
                }
            }

            return movementVector;
        }

        /// <summary>
        /// Multiply vector by value
        /// </summary>
        /// <param name="vector">Vector to multiply</param>
        /// <param name="ratio">Multiplication value</param>
        /// <returns>Vector multiplied</returns>
        public static SpaceXYZ MultiplyVector(SpaceXYZ vector, double ratio)
        {
            var result = vector.Clone();
            result.X = vector.X * ratio;
            result.Y = vector.Y * ratio;
            // A null Z stays null after scaling.
            result.Z = vector.Z * ratio; 
            return result;
        }

        /// <summary>
        /// Adds 2 vectors
        /// </summary>
        /// <param name="p1">First vector</param>
        /// <param name="p2">Second vector</param>
        /// <returns>Sum of 2 vectors</returns>
        public static SpaceXYZ AddXYZ(SpaceXYZ p1, SpaceXYZ p2)
        {
            var sum = p1.Clone();
            sum.X = p1.X + p2.X;
            sum.Y = p1.Y + p2.Y;
            // If either Z is null the sum's Z is null.
            sum.Z = p1.Z + p2.Z;

            return sum;
        }

        /// <summary>
        /// Adds 2 vectors
        /// </summary>
        /// <param name="p1">First vector</param>
        /// <param name="p2">Second vector</param>
        /// <returns>Sum of 2 vectors</returns>
        public static Topography.TopographyPoint AddXYZ(Topography.TopographyPoint p1, SpaceXYZ p2)
        {
            Topography.TopographyPoint sum = new Topography.TopographyPoint();
            sum.X = p1.X + p2.X;
            sum.Y = p1.Y + p2.Y;
            sum.Z = p1.Z + p2.Z;

            return sum;
        }

        /// <summary>
        /// Moves point by specified length to direction
        /// </summary>
        /// <param name="point">Point to move</param>
        /// <param name="direction">The direction</param>
        /// <param name="length">Length to move</param>
        /// <returns>Moved point</returns>
        public static SpaceXYZ MovePoint(SpaceXYZ point, SpaceXYZ direction, double length)
        {
            // A zero-length direction makes the ratio infinite or NaN; nothing here guards against
            // it.
            double dirLength = GetLength(direction);
            var vectorToMove = MultiplyVector(direction, length / dirLength);
            var moved = AddXYZ(point, vectorToMove);

            return moved;
        }

        /// <summary>
        /// Calculates vectors orthogonal to each other determined by given 2 points
        /// </summary>
        /// <param name="p1">First point</param>
        /// <param name="p2">Second point</param>
        /// <returns>Orthogonal vectors</returns>
        public static SpaceXYZ[] GetOrthogonalVectors(SpaceXYZ p1, SpaceXYZ p2)
        {
            // Both results are the direction p1 to p2 turned by 90 degrees in XY, clockwise first
            // and then counterclockwise; Z is left null.
            SpaceXYZ[] orthogonalVectors = new SpaceXYZ[2];

            SpaceXYZ normalVector = SubXYZ(p2, p1);

            SpaceXYZ orthVector1 = new SpaceXYZ();
            orthVector1.X = normalVector.Y;
            orthVector1.Y = normalVector.X * -1;
            orthogonalVectors[0] = orthVector1;

            SpaceXYZ orthVector2 = new SpaceXYZ();
            orthVector2.X = normalVector.Y * -1;
            orthVector2.Y = normalVector.X;
            orthogonalVectors[1] = orthVector2;

            return orthogonalVectors;
        }

        /// <summary>
        /// Calculated the parameters [a,b,c]  of the line formula ax + by + c = 0
        /// that is orthogonal to a line between two points. The new line crosses crossPoint.
        /// </summary>
        /// <param name="p1">First point of the existing line</param>
        /// <param name="p2">second point of the existing line</param>
        /// <param name="crossPoint">point that, new line must cross</param>
        /// <returns>Parameters of the orthogonal line</returns>
        public static double[] GetOrthogonalLineParameters(SpaceXYZ p1, SpaceXYZ p2, SpaceXYZ crossPoint)
        {
            double[] orthogonalLine = new double[3];

            // The direction p1 to p2 serves as the normal (a, b) of the new line, which is
            // therefore perpendicular to p1-p2.
            SpaceXYZ normalVector = SubXYZ(p2, p1);

            // normalVector = (a, b)
            var a = normalVector.X;
            var b = normalVector.Y;
            // c is chosen so crossPoint satisfies ax + by + c = 0.
            var c = -a * crossPoint.X - b * crossPoint.Y;

            orthogonalLine[0] = a;
            orthogonalLine[1] = b;
            orthogonalLine[2] = c;

            return orthogonalLine;
        }

        /// <summary>
        /// Calculated the parameters [a,b,c] of the line formula ax + by + c = 0
        /// between two points
        /// </summary>
        /// <param name="p1">First point of the line</param>
        /// <param name="p2">second point of the line</param>
        /// <returns>Parameters of the line</returns>
        public static double[] GetLineBetween2Points(SpaceXYZ p1, SpaceXYZ p2)
        {
            double[] orthogonalLine = new double[3];

            // For (0,0) and (1,1): a=-1, b=1, c=0, giving -x + y = 0.
            var a = p1.Y - p2.Y;
            var b = p2.X - p1.X;
            var c = p1.X * (p2.Y - p1.Y) - p1.Y * (p2.X - p1.X);

            orthogonalLine[0] = a;
            orthogonalLine[1] = b;
            orthogonalLine[2] = c;

            return orthogonalLine;
        }

        /// <summary>
        /// Finds the point that is crosspoint of two line described by the parameters.
        /// </summary>
        /// <param name="line1Params">Line 1 parameters in format: ax + by + c = 0</param>
        /// <param name="line2Params">Line 2 parameters in format: ax + by + c = 0</param>
        /// <returns>the point that is crosspoint of two line</returns>
        /// <remarks>based on http://mathworld.wolfram.com/Line-LineIntersection.html</remarks>
        public static SpaceXYZ FindCrossPoint(double[] line1Params, double[] line2Params)
        {
            // Parallel lines give a zero denominator and so infinite or NaN coordinates; no
            // exception is thrown.
            var denominator = line1Params[0] * line2Params[1] - line2Params[0] * line1Params[1];
            var x = (-line1Params[2] * line2Params[1] + line2Params[2] * line1Params[1]) / denominator;
            var y = (-line1Params[0] * line2Params[2] + line2Params[0] * line1Params[2]) / denominator;
            // The result always has Z set to 0.
            var crossPoint = new SpaceXYZ(x, y, 0);

            return crossPoint;
        }

        /// <summary>
        /// Normalize vector
        /// </summary>
        /// <param name="vector">Vector to normalize</param>
        /// <returns>Normalized vector</returns>
        public static SpaceXYZ NormalizeVector(SpaceXYZ vector)
        {
            // A zero vector divides by zero and yields NaN components.
            var length = GeomUtility.GetLength(vector);
            var normVect = new SpaceXYZ(vector.X / length, vector.Y / length, vector.Z / length);
            return normVect;
        }

        /// <summary>
        /// Solves (x-cx)^2 + (y-cy)^2 = r^2 for y; lower root first, then upper.
        /// </summary>
        public static double[] GetYValueForCircle(double x, SpaceXYZ circleCenter, double radius)
        {
            double[] result = new double[2];

            double temp = (Math.Pow((double)x, 2.0)
                           - 2.0 * circleCenter.X * (double)x
                           + Math.Pow(circleCenter.X, 2.0)
                           + Math.Pow(circleCenter.Y, 2.0)
                           - Math.Pow(radius, 2.0));

            double discriminant = (4.0 * Math.Pow(circleCenter.Y, 2.0)  - 4.0 * temp);

            // A negative discriminant means x lies outside the circle's X range.
            if (discriminant < 0.0)
            {
                throw new RoadOperationException("point doesn't belong to the curve");
            }

            double pierw_z_D = Math.Sqrt(discriminant);

            result[0] = (2 * circleCenter.Y - pierw_z_D) / 2;
            result[1] = (2 * circleCenter.Y + pierw_z_D) / 2;

            return result;
        }

        private static double Round(double value)
        {
            return Math.Round(value, 6);
        }

        /// <summary>
        /// Calculates Arc length of circle
        /// </summary>
        /// <param name="startPoint">Starting point</param>
        /// <param name="endPoint">End point</param>
        /// <param name="center">Circle center point</param>
        /// <returns>Arc length</returns>
        public static double[] GetArcLength(SpaceXYZ center, SpaceXYZ startPoint, SpaceXYZ endPoint)
        {
            // The input points are rounded in place, so callers see their coordinates changed.
            startPoint.X = Round(startPoint.X);
            startPoint.Y = Round(startPoint.Y);

            endPoint.X = Round(endPoint.X);
            endPoint.Y = Round(endPoint.Y);

            center.X = Round(center.X);
            center.Y = Round(center.Y);

            SpaceXYZ vect1 = SubXYZ(startPoint, center);
            SpaceXYZ vect2 = SubXYZ(endPoint, center);

            // The radius is measured to the end point; the start point is assumed to lie on the
            // same circle.
            double radius = Round(GetLength(endPoint, center));

            double cosVal = (Round(vect1.X) * Round(vect2.X) + Round(vect1.Y) * Round(vect2.Y)) /
                (Round(GetLength(vect1)) * Round(GetLength(vect2)));

            double arcAngle = 0;
            // Clamping keeps Acos inside its domain when rounding pushes the cosine past plus or
            // minus one.
            if (cosVal >= 1)
            {
                arcAngle = 0;
            }
            else if (cosVal <= -1)
            {
                arcAngle = Round(3.14159265358979);
            }
            else
            {
                arcAngle = Round(Math.Acos(cosVal));
            }

            // The arc never exceeds half the circle, since Acos returns 0 to pi; the second
            // element is always 0.
            var result = new double[] { Round(radius * arcAngle), 0 };
            return result;
        }

        /// <summary>
        /// Gets the azymut of line that is defined by two of the given points
        /// </summary>
        /// <param name="firstPoint">Start Point</param>
        /// <param name="seccondPoint">End Point</param>
        /// <returns>Azymut [rad]</returns>
        public static double GetAzymut(SpaceXYZ firstPoint, SpaceXYZ seccondPoint)
        {
            SpaceXYZ line = SubXYZ(seccondPoint, firstPoint);
            // The reference vector is a unit step in +Y from the first point, so the azimuth is
            // measured from north.
            SpaceXYZ lineN = firstPoint.Clone();
            lineN.Y = lineN.Y + 1;
            SpaceXYZ line0 = SubXYZ(lineN, firstPoint);

            double angle = AngleBetweenVect(line, line0);
            // The sign of the 2D cross product gives clockwise from +Y as positive and
            // counterclockwise as negative; when the sign is 0 the unsigned angle is returned, so due
            // south gives pi.
            double sign = Math.Sign((line.X * line0.Y - line.Y * line0.X));
            if (sign == 0)
            {
                return angle;
            }
            return angle * sign;
        }

        /// <summary>
        /// Gets the oriented angle between 2 vectors
        /// </summary>
        /// <param name="Vect1">First vector</param>
        /// <param name="Vect2">Second vector</param>
        /// <returns>Oriented angle beetwen vectors. Returns 0 if any of the vectors has zero length. </returns>
        public static double OrientedAngleBetweenVect(SpaceXYZ Vect1, SpaceXYZ Vect2)
        {
            double angle = AngleBetweenVect(Vect1, Vect2);
            // Collinear vectors give sign 0; the unsigned angle is then returned, so opposite
            // vectors give pi.
            double sign = Math.Sign((Vect2.X * Vect1.Y - Vect2.Y * Vect1.X));
            if (sign == 0)
            {
                return angle;
            }
            return sign * angle;
        }

        /// <summary>
        /// Gets the angle between 2 vectors
        /// </summary>
        /// <param name="Vect1">First vector</param>
        /// <param name="Vect2">Second vector</param>
        /// <returns>Angle beetwen vectors. Returns 0 if any of the vectors has zero length</returns>
        public static double AngleBetweenVect(SpaceXYZ Vect1, SpaceXYZ Vect2)
        {
            double l1 = GetLength(Vect1);
            double l2 = GetLength(Vect2);

            double cos = 1;
            // Zero-length vectors keep cos at 1 and return 0.
            if (l1 * l2 > 0)
            {
                cos = MultiplyScalar(Vect1, Vect2) / (l1 * l2);
            }

            double angle = 0;
            if (cos >= 1)
            {
                angle = 0;
            }
            else if (cos <= -1)
            {
                angle = Round(3.14159265358979);
            }
            else
            {
                angle = Round(Math.Acos((double)cos));

            }
            return angle;
        }

        /// <summary>
        /// Gets the Scalar multiply of 2 vectors
        /// </summary>
        /// <param name="Vect1">First vector</param>
        /// <param name="Vect2">Second vector</param>
        /// <returns>Scalar product of the vectors</returns>
        public static double MultiplyScalar(SpaceXYZ Vect1, SpaceXYZ Vect2)
        {
            // Z is used only when both vectors have it; otherwise the product is planar.
            if (Vect1.Z.HasValue && Vect2.Z.HasValue)
            {
                return Vect1.X * Vect2.X + Vect1.Y * Vect2.Y + Vect1.Z.Value * Vect2.Z.Value;
            }
            else
            {
                return Vect1.X * Vect2.X + Vect1.Y * Vect2.Y;
            }
        }

        #endregion

        #region Point Registration

        /// <summary>
        /// Rotates in place about basePoint and returns the same instance; a positive angle turns
        /// clockwise in a Y-up system.
        /// </summary>
        public static SpaceXYZ RoatatePoint(SpaceXYZ pointToRotate, SpaceXYZ basePoint, double rotationAngleRad)
        {
            double newx = (pointToRotate.X - basePoint.X) * System.Math.Cos(rotationAngleRad)
                               + (pointToRotate.Y - basePoint.Y) * System.Math.Sin(rotationAngleRad);

            double newy = -(pointToRotate.X - basePoint.X) * System.Math.Sin(rotationAngleRad)
                               + (pointToRotate.Y - basePoint.Y) * System.Math.Cos(rotationAngleRad);

            pointToRotate.X = newx + basePoint.X;
            pointToRotate.Y = newy + basePoint.Y;
            return pointToRotate;
        }

        public static Topography.TopographyPoint RoatatePoint(Topography.TopographyPoint pointToRotate, SpaceXYZ basePoint, double rotationAngleRad)
        {
            double newx = (pointToRotate.X - basePoint.X) * System.Math.Cos(rotationAngleRad)
                               + (pointToRotate.Y - basePoint.Y) * System.Math.Sin(rotationAngleRad);

            double newy = -(pointToRotate.X - basePoint.X) * System.Math.Sin(rotationAngleRad)
                               + (pointToRotate.Y - basePoint.Y) * System.Math.Cos(rotationAngleRad);

            pointToRotate.X = newx + basePoint.X;
            pointToRotate.Y = newy + basePoint.Y;
            return pointToRotate;
        }

        #endregion

        #region Rounding
        /// <summary>
        /// Rounds in place to Constants.DoubleRoundValue places; a null Z is left null.
        /// </summary>
        public static void RoundPoint(SpaceXYZ point)
        {
            point.X = Math.Round(point.X, Constants.DoubleRoundValue);
            point.Y = Math.Round(point.Y, Constants.DoubleRoundValue);
            if (point.Z.HasValue)
            {
                point.Z = Math.Round(point.Z.Value, Constants.DoubleRoundValue);
            }
        }
        #endregion

        #region Angle conversion

        /// <summary>
        /// Converts radians to degree
        /// </summary>
        /// <param name="rad">value to convert</param>
        /// <returns>converted value</returns>
        public static double RadToDegree(double rad)
        {
            // Truncated factor, e.g. pi gives about 179.99999.
            return rad * 57.2957795;
        }

        /// <summary>
        /// Converts degree to rad
        /// </summary>
        /// <param name="rad">value to convert</param>
        /// <returns>converted value</returns>
        public static double DegreeToRad(double rad)
        {
            return rad * 0.0174532925;
        }

        #endregion

        #region Vector rotation

        /// <summary>
        /// Calculates the angle in XY surface between two vectors. 
        /// Rotation vector around Z axis angle
        /// </summary>
        /// <param name="vector">First vector</param>
        /// <param name="other">Second vector</param>
        /// <returns>Angle between vectors in XY surface</returns>
        public static double AngleXY(SpaceXYZ vector, SpaceXYZ other)
        {
            double first = Math.Atan2(vector.Y, vector.X);
            double second = Math.Atan2(other.Y, other.X);

            // The difference is not normalized and can lie anywhere from -2pi to 2pi.
            return second - first;
        }

        /// <summary>
        /// Calculates the angle in LZ surface between two vectors. 
        /// Rotation vector around new X axis
        /// </summary>
        /// <param name="vector">First vector</param>
        /// <param name="other">Second vector</param>
        /// <returns>Angle between vectors in LZ surface</returns>
        public static double AngleLZ(SpaceXYZ vector, SpaceXYZ other)
        {
            // l1 and l2 are the horizontal lengths; Atan2 measures each vector's angle from the +Z
            // axis.
            double l1 = Math.Sqrt(vector.X * vector.X + vector.Y * vector.Y);
            double l2 = Math.Sqrt(other.X * other.X + other.Y * other.Y);

            double first = Math.Atan2(l1, vector.Z ?? 0);
            double second = Math.Atan2(l2, other.Z ?? 0);

            return second - first;
        }

        /// <summary>
        /// Returns the negated value of the vector
        /// </summary>
        /// <param name="vector">Vector</param>
        /// <returns>Negated vector</returns>
        public static SpaceXYZ NegateXYZ(SpaceXYZ vector)
        {
            // A null Z becomes 0 rather than staying null.
            SpaceXYZ negatedVector = new SpaceXYZ(-vector.X, -vector.Y, -(vector.Z ?? 0));
            return negatedVector;
        }

        /// <summary>
        /// Rotates the vector
        /// </summary>
        /// <param name="vector">Vector to rotate</param>
        /// <param name="angleXY">Angle around Z axis in radians</param>
        /// <param name="angleLZ">Angle around new X axis in radians</param>
        /// <param name="angleXZ">Angle around new Z axis in radians</param>
        /// <returns>Rotated vector</returns>
        public static SpaceXYZ RotateXYZ(SpaceXYZ vector, double angleXY, double angleLZ, double angleXZ)
        {
            double sinXY = Math.Sin(angleXY);
            double cosXY = Math.Cos(angleXY);
            double sinLZ = Math.Sin(angleLZ);
            double cosLZ = Math.Cos(angleLZ);
            double sin3 = Math.Sin(angleXZ);
            double cos3 = Math.Cos(angleXZ);

            double m11 = cosXY * cosLZ;
            double m12 = sinXY * cosLZ;
            double m13 = -sinLZ;
            double m21 = -sinXY * cos3 + cosXY * sinLZ * sin3;
            double m22 = cosXY * cos3 + sinXY * sinLZ * sin3;
            double m23 = cosLZ * sin3;
            double m31 = sinXY * sin3 + cosXY * sinLZ * cos3;
            double m32 = -cosXY * sin3 + sinXY * sinLZ * cos3;
            double m33 = cosLZ * cos3;

            // The vector is multiplied by the transpose of the matrix m, so missing Z counts as 0
            // and the result always has Z.
            double newX = vector.X * m11 + vector.Y * m21 + (vector.Z ?? 0) * m31;
            double newY = vector.X * m12 + vector.Y * m22 + (vector.Z ?? 0) * m32;
            double newZ = vector.X * m13 + vector.Y * m23 + (vector.Z ?? 0) * m33;

            return new SpaceXYZ(newX, newY, newZ);
        }

        #endregion
    }
}
