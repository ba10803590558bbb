/*
 * Interpolates road cross-section values between two neighbouring sections, finds the pair of
 * sections that bracket a point in an ordered collection, and places a section's edge and bottom
 * points in space with Euler-angle rotations. The width-based RotationCrossSection overloads build
 * local points with X = 0, Y = lateral width (left positive, right negative) and Z = width times
 * slope times 0.01. The point-based overloads instead take the given points as offsets from the
 * center. Every variant turns its points with a 3x3 matrix from one of the private builders and
 * then adds the center point back. Rotate and RotateBack share one matrix convention, and Rotate2
 * and RotateBack2 share another; each Back method applies the transpose, so it undoes its partner
 * up to float precision and rounding.
 */
using RoadDataModel.Common;
using System;
using System.Linq;

namespace RoadDataModel.Road
{
    /// <summary>
    /// All members are static and the class has no fields, so no call depends on another having run
    /// first. Every public rotation multiplies through the two-argument rotatePoint3D, which turns
    /// a point about the origin and does not translate it.
    /// </summary>
    public class CrossSectionHelper
    {
        /// <summary>
        /// Weights each neighbour by the inverse of its station distance, which for two points is
        /// the same as linear interpolation. Example: preceding at 100, following at 200, new at
        /// 175 gives weight1 = 25 so WeightR1 = 0.04, and weight2 = 75 so WeightR2 ≈ 0.0133. The
        /// result is 0.75 of the following value plus 0.25 of the preceding one. newCsSta is
        /// expected to lie strictly between the two stations.
        /// </summary>
        public static void GetMiddleCrossectionValues(CrossSection precedingCs,
                                                      CrossSection followingCs,
                                                      double newCsSta,
                                                      out double rightOffset,
                                                      out double leftOffset,
                                                      out double rightSlope,
                                                      out double leftSlope,
                                                      out double  pglOffset)
        {
            // 1/r1*(x - x1) + 1/r2*(x2 - x) = 0
            // r = |1/r1+1/r2|
            // x = (P2*r1 + P1*r2)*r 

            double weight1 = followingCs.Sta - newCsSta;
            // weight1 is the distance to the following section and, once inverted, weights the
            // following values; weight2 does the same for the preceding ones. The smaller the
            // distance, the larger the inverse, so the nearer section dominates.
            double weight2 = newCsSta - precedingCs.Sta;
            double WeightR1, WeightR2;

            WeightR1 = 1.0 / weight1;
            WeightR2 = 1.0 / weight2;

            // Dividing by the sum of the inverse weights normalises them to 1, so when both
            // sections hold the same value it comes back unchanged; the same formula is repeated
            // for the remaining four values.
            leftOffset = ((WeightR1 * followingCs.LeftOffset) + (WeightR2 * precedingCs.LeftOffset)) / (WeightR1 + WeightR2);
            rightOffset = ((WeightR1 * followingCs.RightOffset) + (WeightR2 * precedingCs.RightOffset)) / (WeightR1 + WeightR2);
            leftSlope = ((WeightR1 * followingCs.LeftSlope) + (WeightR2 * precedingCs.LeftSlope)) / (WeightR1 + WeightR2);
            rightSlope = ((WeightR1 * followingCs.RightSlope) + (WeightR2 * precedingCs.RightSlope)) / (WeightR1 + WeightR2);
            pglOffset = ((WeightR1 * followingCs.PglOffset) + (WeightR2 * precedingCs.PglOffset)) / (WeightR1 + WeightR2);
        }
        /// <summary>
        /// Searches from the first element; the overload with startIndex describes the returned
        /// index and the out values.
        /// </summary>
        public static int FindPrecedingAndFollowingCs(CrossSectionCollection collection,
                                                      SpaceXYZ point,
                                                      out CrossSection preceding,
                                                      out CrossSection following)
        {
            return FindPrecedingAndFollowingCs(collection, point, 0, out preceding, out following);
        }
        /// <summary>
        /// Stops at the first section whose CenterPoint.Length matches point.Length within the
        /// tolerance or exceeds it, so the collection must be sorted by ascending
        /// CenterPoint.Length. Example with Lengths 10, 20, 30: point 25 returns 2 with preceding
        /// [1] and following [2]. Point 20 returns 1 with both set to [1], and point 5 returns 0
        /// with preceding null and following [0]. Point 35 returns 0 with both null, so callers
        /// must inspect the outs rather than the index.
        /// </summary>
        public static int FindPrecedingAndFollowingCs(CrossSectionCollection collection,
                                                      SpaceXYZ point,
                                                      int startIndex,
                                                      out CrossSection preceding,
                                                      out CrossSection following)
        {
            // When startIndex is past the end, the loop below never runs, so the method ends with
            // both outs null and returns 0.
            if (startIndex > collection.Count - 1)
            {
                preceding = null;
                following = null;
            }

            // The loop ends at the first hit, so when several sections share a Length the earliest
            // one from startIndex is returned.
            for ( int i = startIndex; i < collection.Count; i++)
            {
                // A match within Constants.DeltaInDoubleComparsion counts as lying on a section,
                // and the same section is returned as both neighbours. Such a pair has zero
                // station distance between its members, so it is not an input for
                // GetMiddleCrossectionValues.
                if (Math.Abs(point.Length - collection[i].CenterPoint.Length) < Constants.DeltaInDoubleComparsion)
                {
                    preceding = collection[i];
                    following = collection[i];

                    return i;
                }
                else if (point.Length < collection[i].CenterPoint.Length)
                {
                    // Below the first section there is no neighbour behind it, so only following
                    // is set.
                    if (i == 0)
                    {
                        preceding = null;
                    }
                    else
                    {
                        // With a startIndex above 0, this neighbour can be the element just before
                        // startIndex, outside the searched range.
                        preceding = collection[i - 1];
                    }
                    following = collection[i];

                    return i;
                }
            }


            // Reached when every searched section lies below the point, or when the range is
            // empty.
            preceding = null;
            following = null;

            return 0;
        }
        //-----------------------------------------------------------------------------------
        // rotation {x, y, z}
        public static void RotationCrossSection(SpaceXYZ centerPoint,
                                                SpaceXYZ alignmentTangent,
                                                double leftWidth,
                                                double leftSlope,
                                                double rightWidth,
                                                double rightSlope,
                                                double rotationAngleRad,
                                                out SpaceXYZ rotatedLeftPoint,
                                                out SpaceXYZ rotatedRightPoint,
                                                 out SpaceXYZ rotatedBottomPoint,
                                                 out SpaceXYZ rotationRad)
        {
            // Every output starts null and stays null if centerPoint or alignmentTangent is null,
            // if the tangent has no Z, or if a rotated point comes back null.
            rotatedLeftPoint = null;
            rotatedRightPoint = null;
            rotatedBottomPoint = null;
            rotationRad = null;

            if (centerPoint != null && alignmentTangent != null)
            {
                if (alignmentTangent.Z != null)
                {
                   
                    // angleB is the plan bearing of the tangent, measured from +X toward +Y;
                    // angleY is its elevation above the XY plane. Example: tangent (1, 1, 0) gives
                    // angleB = π/4 and angleY = 0.
                    double angleB = Math.Atan2(alignmentTangent.Y, alignmentTangent.X);
                    double angleY = Math.Atan2((double)alignmentTangent.Z, Math.Sqrt((alignmentTangent.X * alignmentTangent.X) + (alignmentTangent.Y * alignmentTangent.Y)));
                    
                    // The Z angle is the bearing plus a quarter turn plus the caller's extra
                    // angle, and the Y angle is the negated elevation; the third angle is zero.
                    // For tangent (1, 0, 0) and rotationAngleRad 0, this gives (π/2, 0, 0).
                    rotationRad = new SpaceXYZ(angleB + Math.PI / 2 + rotationAngleRad, (-1) * angleY, 0);
                    
                    // With the third angle zero, the ZYZ matrix reduces to Rz(X)·Ry(Y), so points
                    // are first tilted about Y and then turned about Z.
                    float[,] rotationMatrix = rotationZYZMatrix((float)rotationRad.X, (float)rotationRad.Y, 0);
                    // Local left edge: Y holds leftWidth, and Z falls by width times slope scaled
                    // by 0.01, so a width of 3.5 at slope 2 gives Z = -0.07.
                    var lpr = new Point3Df(
                                                                                   0, (float)leftWidth, -(float)(leftWidth * leftSlope) * 0.01f);
                    // The right edge mirrors the left onto negative Y and keeps the same sign
                    // rule, so a positive slope also lowers it.
                    var rpr = new Point3Df(
                                                                                   0, -(float)rightWidth, -(float)(rightWidth * rightSlope) * 0.01f);
                    // A local unit vector pointing straight down; after rotation and translation
                    // it marks a point one unit below the center along the section's rotated
                    // vertical.
                    var bpr = new Point3Df(
                                                                                   0, 0, -1);

                    Point3Df rotatedLeftPoint3D = rotatePoint3D(lpr,
                                                                rotationMatrix);
                    Point3Df rotatedRightPoint3D = rotatePoint3D(rpr,
                                                                rotationMatrix);
                    Point3Df rotatedBottomPoint3D = rotatePoint3D(bpr,
                                                                rotationMatrix);

                    // rotatePoint3D returns null only for a null point or a matrix without nine
                    // elements, and the points and matrix built above are neither.
                    if (rotatedLeftPoint3D != null && 
                        rotatedRightPoint3D != null)
                    {
                        // The rotated offsets are relative to the origin, so adding centerPoint
                        // places them around the section center.
                        rotatedLeftPoint = new SpaceXYZ(rotatedLeftPoint3D.X + centerPoint.X,
                                                        rotatedLeftPoint3D.Y + centerPoint.Y,
                                                        rotatedLeftPoint3D.Z + centerPoint.Z);
                        rotatedRightPoint = new SpaceXYZ(rotatedRightPoint3D.X + centerPoint.X,
                                                         rotatedRightPoint3D.Y + centerPoint.Y,
                                                         rotatedRightPoint3D.Z + centerPoint.Z);
                        rotatedBottomPoint = new SpaceXYZ(rotatedBottomPoint3D.X + centerPoint.X,
                                                         rotatedBottomPoint3D.Y + centerPoint.Y,
                                                         rotatedBottomPoint3D.Z + centerPoint.Z);

                        // Rotation runs in float, so the coordinates carry float precision before
                        // GeomUtility.RoundPoint is applied.
                        GeomUtility.RoundPoint(rotatedLeftPoint);
                        GeomUtility.RoundPoint(rotatedRightPoint);
                        GeomUtility.RoundPoint(rotatedBottomPoint);
                    }
                }
            }
        }
        /// <summary>
        /// Returns only the Euler angles and discards the points, which are computed with unit
        /// widths and zero slopes. The extra angle passed in is -(skewAngle + π/2), which cancels
        /// the quarter turn added inside, so X becomes the normal's bearing minus skewAngle.
        /// Example: normal (1, 0, 0) with skew 0 gives (0, 0, 0). A null origin, a null normal or a
        /// normal without Z yields null.
        /// </summary>
        public static SpaceXYZ GetRotation(SpaceXYZ origin,
                                            SpaceXYZ normal, double skewAngle)
        {
            var rotationAngleRad = skewAngle + Math.PI / 2;
            SpaceXYZ rotatedLeftPoint;
            SpaceXYZ rotatedRightPoint;
            SpaceXYZ rotatedBottomPoint;
            SpaceXYZ rotationRad;
            RotationCrossSection(origin, normal, 1, 0, 1, 0, (-1) * rotationAngleRad, out rotatedLeftPoint, out rotatedRightPoint, out rotatedBottomPoint, out rotationRad);

            return rotationRad;
            
        }
        /// <summary>
        /// Equivalent to the skewed overload with skew 0, so X is the bearing of the normal and Y
        /// is its negated elevation.
        /// </summary>
        public static SpaceXYZ GetRotation(SpaceXYZ origin,
                                           SpaceXYZ normal)
        {
            return GetRotation(origin, normal, 0);
            
        }
        /// <summary>
        /// Takes its angles from two parameter arrays instead of a tangent. The Z angle is the
        /// horizontal array's angle plus rotationAngleRad, and the Y angle is the negated vertical
        /// array's angle. Unlike the tangent-based overload, the edge heights use
        /// +width·slope·0.01, so a positive slope raises the edge.
        /// </summary>
        public static void RotationCrossSection(SpaceXYZ centerPoint,
                                                double w1, double s1, double w2, double s2,
                                                double rotationAngleRad,
                                                double[] horizontalLineParameters,
                                                double[] verticalLineParameters,
                                                out SpaceXYZ rotatedLeftPoint,
                                                out SpaceXYZ rotatedRightPoint,
                                                out SpaceXYZ rotatedBottomPoint,
                                                out SpaceXYZ rotationRad)
        {
            rotatedLeftPoint = null;
            rotatedRightPoint = null;
            rotatedBottomPoint = null;
            rotationRad = null;
            // Each array needs at least two entries, because angleDirectionLine reads indices 0
            // and 1.
            if (centerPoint != null &&
                horizontalLineParameters != null && horizontalLineParameters.Length != 0 &&
                verticalLineParameters != null && verticalLineParameters.Length != 0)
            {
                var angleDirectionHorizontalLine = angleDirectionLine(horizontalLineParameters) ?? 0;
                var angleDirectionVerticalLine = angleDirectionLine(verticalLineParameters) ?? 0;

                rotationRad = new SpaceXYZ(angleDirectionHorizontalLine + rotationAngleRad,
                                            -angleDirectionVerticalLine,
                                            0);

                // As in the tangent-based overload, the third angle is zero, so the matrix is
                // Rz(X)·Ry(Y).
                float[,] rotationMatrix = rotationZYZMatrix((float)rotationRad.X, (float)rotationRad.Y, 0);


                // Example: w1 = 4 and s1 = -2.5 give the local point (0, 4, -0.1).
                Point3Df lp = new Point3Df(0,(float)w1,(float)(w1 * s1) * 0.01f);
                Point3Df rp = new Point3Df(0,-(float)w2,(float)(w2 * s2) * 0.01f);           
                Point3Df bp = new Point3Df(0, 0, -1);

                Point3Df rotatedLeftPoint3D = rotatePoint3D(lp,rotationMatrix);
                Point3Df rotatedRightPoint3D = rotatePoint3D(rp, rotationMatrix);
                Point3Df rotatedBottomPoint3D = rotatePoint3D(bp, rotationMatrix);

                if (rotatedLeftPoint3D != null && 
                    rotatedRightPoint3D != null)
                {
                    rotatedLeftPoint = new SpaceXYZ(rotatedLeftPoint3D.X + centerPoint.X,
                                                    rotatedLeftPoint3D.Y + centerPoint.Y,
                                                    rotatedLeftPoint3D.Z + centerPoint.Z);
                    rotatedRightPoint = new SpaceXYZ(rotatedRightPoint3D.X + centerPoint.X,
                                                     rotatedRightPoint3D.Y + centerPoint.Y,
                                                     rotatedRightPoint3D.Z + centerPoint.Z);
                    rotatedBottomPoint = new SpaceXYZ(rotatedBottomPoint3D.X + centerPoint.X,
                                                    rotatedBottomPoint3D.Y + centerPoint.Y,
                                                    rotatedBottomPoint3D.Z + centerPoint.Z);

                    GeomUtility.RoundPoint(rotatedLeftPoint);
                    GeomUtility.RoundPoint(rotatedRightPoint);
                    GeomUtility.RoundPoint(rotatedBottomPoint);
                    
                }
            }
        }
        /// <summary>
        /// Passes the raw horizontal angle, the raw vertical angle and rotationAngleRad as the
        /// three ZYZ angles, so rotationAngleRad turns the points about local Z before the Y and Z
        /// turns. Neither angle is negated or offset here. No bottom point or rotation is produced,
        /// and the outs stay null if either angle is missing.
        /// </summary>
        public static void RotationCrossSection(SpaceXYZ centerPoint,
                                                double w1, double s1, double w2, double s2,
                                                double rotationAngleRad,
                                                double[] horizontalLineParameters,
                                                double[] verticalLineParameters,
                                                out SpaceXYZ rotatedLeftPoint,
                                                out SpaceXYZ rotatedRightPoint)
        {
            rotatedLeftPoint = null;
            rotatedRightPoint = null;
            if (centerPoint != null &&
                horizontalLineParameters != null && horizontalLineParameters.Length != 0 &&
                verticalLineParameters != null && verticalLineParameters.Length != 0)
            {
                float? angleDirectionHorizontalLine = angleDirectionLine(horizontalLineParameters);
                float? angleDirectionVerticalLine = angleDirectionLine(verticalLineParameters);

                if (angleDirectionHorizontalLine.HasValue && angleDirectionVerticalLine.HasValue)
                {
                    float[,] rotationMatrix = rotationZYZMatrix((float)angleDirectionHorizontalLine.Value, (float)angleDirectionVerticalLine.Value, (float)rotationAngleRad);

                    // Same local layout and +slope sign as the previous overload: left on +Y,
                    // right on -Y.
                    Point3Df lp = new Point3Df(0, (float)w1, (float)(w1 * s1) * 0.01f);
                    Point3Df rp = new Point3Df(0, -(float)w2, (float)(w2 * s2) * 0.01f);
                    Point3Df rotatedLeftPoint3D = rotatePoint3D(lp,rotationMatrix);
                    Point3Df rotatedRightPoint3D = rotatePoint3D(rp, rotationMatrix);

                    if (rotatedLeftPoint3D != null && 
                        rotatedRightPoint3D != null)
                    {
                        rotatedLeftPoint = new SpaceXYZ(rotatedLeftPoint3D.X + centerPoint.X,
                                                        rotatedLeftPoint3D.Y + centerPoint.Y,
                                                        rotatedLeftPoint3D.Z + centerPoint.Z);
                        rotatedRightPoint = new SpaceXYZ(rotatedRightPoint3D.X + centerPoint.X,
                                                         rotatedRightPoint3D.Y + centerPoint.Y,
                                                         rotatedRightPoint3D.Z + centerPoint.Z);

                        GeomUtility.RoundPoint(rotatedLeftPoint);
                        GeomUtility.RoundPoint(rotatedRightPoint);
                        
                    }
                }
            }
        }
        /// <summary>
        /// Rotates existing left and right points about centerPoint instead of building them from
        /// widths. Each point becomes an offset from the center, is rotated with rotationYZMatrix
        /// and is shifted back. The bottom point is the local downward unit vector rotated the same
        /// way. Unlike the width-based overloads, the results are not passed to RoundPoint.
        /// </summary>
        public static void RotationCrossSection(SpaceXYZ centerPoint,
                                                SpaceXYZ leftPoint,
                                                SpaceXYZ rightPoint,
                                                double rotationAngleRad,
                                                double[] horizontalLineParameters,
                                                double[] verticalLineParameters,
                                                out SpaceXYZ rotatedLeftPoint,
                                                out SpaceXYZ rotatedRightPoint,
                                                out SpaceXYZ rotatedBottomPoint)
        {
            rotatedLeftPoint = null;
            rotatedRightPoint = null;
            rotatedBottomPoint = null;
            if (centerPoint != null && leftPoint != null && rightPoint != null &&
                horizontalLineParameters != null && horizontalLineParameters.Length != 0 &&
                verticalLineParameters != null && verticalLineParameters.Length != 0)
            {
                float? angleDirectionHorizontalLine = angleDirectionLine(horizontalLineParameters);
                float? angleDirectionVerticalLine = angleDirectionLine(verticalLineParameters);

                if (angleDirectionHorizontalLine.HasValue && angleDirectionVerticalLine.HasValue)
                {
                    // rotationYZMatrix(h, v, r) equals Rz(h)·Ry(v)·Rz(r − h). With r = 0, an
                    // offset is turned back by h about Z, tilted by v about Y, and then turned
                    // forward by h.
                    float[,] rotationMatrix = rotationYZMatrix((float)angleDirectionHorizontalLine.Value, (float)angleDirectionVerticalLine.Value, (float)rotationAngleRad);

                    // The differences are taken in double and only then narrowed to float, so
                    // large absolute coordinates lose precision only after the center is removed.
                    float x = (float)(leftPoint.X - centerPoint.X);
                    float y = (float)(leftPoint.Y - centerPoint.Y);
                    Point3Df lp = new Point3Df(
                                                                                   x, y,  (float)(leftPoint.Z - centerPoint.Z));
                    float xx = (float)(rightPoint.X - centerPoint.X);
                    float yy = (float)(rightPoint.Y - centerPoint.Y);
                    Point3Df rp = new Point3Df(
                                                                                   xx, yy, (float)(rightPoint.Z - centerPoint.Z));
                    // The only point not taken from the inputs; after rotation and translation it
                    // marks one unit below the center along the rotated vertical.
                    Point3Df bp = new Point3Df(0,0,-1);

                    Point3Df rotatedLeftPoint3D = rotatePoint3D(lp,rotationMatrix);
                    Point3Df rotatedRightPoint3D = rotatePoint3D(rp, rotationMatrix);
                    Point3Df rotatedBottomPoint3D = rotatePoint3D(bp, rotationMatrix);

                    if (rotatedLeftPoint3D != null && 
                        rotatedRightPoint3D != null)
                    {
                        rotatedLeftPoint = new SpaceXYZ(rotatedLeftPoint3D.X + centerPoint.X,
                                                        rotatedLeftPoint3D.Y + centerPoint.Y,
                                                        rotatedLeftPoint3D.Z + centerPoint.Z);
                        rotatedRightPoint = new SpaceXYZ(rotatedRightPoint3D.X + centerPoint.X,
                                                         rotatedRightPoint3D.Y + centerPoint.Y,
                                                         rotatedRightPoint3D.Z + centerPoint.Z);
                        rotatedBottomPoint = new SpaceXYZ(rotatedBottomPoint3D.X + centerPoint.X,
                                                        rotatedBottomPoint3D.Y + centerPoint.Y,
                                                        rotatedBottomPoint3D.Z + centerPoint.Z);
                    }
                }
            }
        }
        /// <summary>
        /// Same as the previous overload, but it also reports the angles as (horizontal angle,
        /// vertical angle, rotationAngleRad). These angles drive rotationYZMatrix, not the ZYZ
        /// matrix that Rotate uses, so passing this rotation to Rotate reproduces the same turn
        /// only when the horizontal angle is zero.
        /// </summary>
        public static void RotationCrossSection(SpaceXYZ centerPoint,
                                                SpaceXYZ leftPoint,
                                                SpaceXYZ rightPoint,
                                                double rotationAngleRad,
                                                double[] horizontalLineParameters,
                                                double[] verticalLineParameters,
                                                out SpaceXYZ rotatedLeftPoint,
                                                out SpaceXYZ rotatedRightPoint,
                                                out SpaceXYZ rotatedBottomPoint,
                                                out SpaceXYZ rotation)
        {
            rotatedLeftPoint = null;
            rotatedRightPoint = null;
            rotatedBottomPoint = null;
            rotation = null;
            if (centerPoint != null && leftPoint != null && rightPoint != null &&
                horizontalLineParameters != null && horizontalLineParameters.Length != 0 &&
                verticalLineParameters != null && verticalLineParameters.Length != 0)
            {
                float? angleDirectionHorizontalLine = angleDirectionLine(horizontalLineParameters);
                float? angleDirectionVerticalLine = angleDirectionLine(verticalLineParameters);

                if (angleDirectionHorizontalLine.HasValue && angleDirectionVerticalLine.HasValue)
                {
                    // The angles are stored exactly as computed; the vertical angle is not
                    // negated, unlike the width-based overload that also outputs a rotation.
                    rotation = new SpaceXYZ(angleDirectionHorizontalLine.Value, angleDirectionVerticalLine.Value , rotationAngleRad);
                    float[,] rotationMatrix = rotationYZMatrix((float)angleDirectionHorizontalLine.Value, (float)angleDirectionVerticalLine.Value, (float)rotationAngleRad);

                    float x = (float)(leftPoint.X - centerPoint.X);
                    float y = (float)(leftPoint.Y - centerPoint.Y);
                    Point3Df lp = new Point3Df(
                                                                                   x, y,  (float)(leftPoint.Z - centerPoint.Z));
                    float xx = (float)(rightPoint.X - centerPoint.X);
                    float yy = (float)(rightPoint.Y - centerPoint.Y);
                    Point3Df rp = new Point3Df(
                                                                                   xx, yy, (float)(rightPoint.Z - centerPoint.Z));
                    Point3Df bp = new Point3Df(0, 0, -1);

                    Point3Df rotatedLeftPoint3D = rotatePoint3D(lp, rotationMatrix);
                    Point3Df rotatedRightPoint3D = rotatePoint3D(rp, rotationMatrix);
                    Point3Df rotatedBottomPoint3D = rotatePoint3D(bp, rotationMatrix);

                    if (rotatedLeftPoint3D != null && 
                        rotatedRightPoint3D != null)
                    {
                        rotatedLeftPoint = new SpaceXYZ(rotatedLeftPoint3D.X + centerPoint.X,
                                                        rotatedLeftPoint3D.Y + centerPoint.Y,
                                                        rotatedLeftPoint3D.Z + centerPoint.Z);
                        rotatedRightPoint = new SpaceXYZ(rotatedRightPoint3D.X + centerPoint.X,
                                                         rotatedRightPoint3D.Y + centerPoint.Y,
                                                         rotatedRightPoint3D.Z + centerPoint.Z);
                        rotatedBottomPoint = new SpaceXYZ(rotatedBottomPoint3D.X + centerPoint.X,
                                                        rotatedBottomPoint3D.Y + centerPoint.Y,
                                                        rotatedBottomPoint3D.Z + centerPoint.Z);
                    }
                }
            }
        }
 
        /// <summary>
        /// Applies the ZYZ matrix built from rotation's X, Y and Z to the point about the origin,
        /// with no translation and no rounding; a null point gives null.
        /// </summary>
        public static Point3Df Rotate(Point3Df point ,Point3Df rotation)
        {
            var matrix = rotationZYZMatrix(rotation.X, rotation.Y, rotation.Z);
            var rotated = rotatePoint3D(point, matrix);

            return rotated;
        }
        /// <summary>
        /// Same ZYZ rotation for SpaceXYZ values. Both arguments are converted to Point3Df, so the
        /// arithmetic runs in float, and the result is passed to GeomUtility.RoundPoint. A rotation
        /// from GetRotation, (X, Y, 0), matches the matrix the tangent-based overload builds.
        /// </summary>
        public static SpaceXYZ Rotate(SpaceXYZ point , SpaceXYZ rotation)
        {
            var p = new Point3Df(point);
            var r = new Point3Df(rotation);

            var matrix = rotationZYZMatrix(r.X,r.Y,r.Z);
            var rotatedXYZ = rotatePoint3D(p, matrix);

            var rotated = new SpaceXYZ(rotatedXYZ.X, rotatedXYZ.Y, rotatedXYZ.Z);

            GeomUtility.RoundPoint(rotated);

            return rotated; 
        }
        /// <summary>
        /// Undoes Rotate for the same rotation, because the transpose from Flip is the inverse of a
        /// rotation matrix. Example: Rotate of (1, 0, 0) by (π/2, 0, 0) gives about (0, 1, 0), and
        /// RotateBack of that result returns about (1, 0, 0), up to float error and rounding.
        /// </summary>
        public static SpaceXYZ RotateBack(SpaceXYZ point, SpaceXYZ rotation)
        {
            var p = new Point3Df(point);
            var r = new Point3Df(rotation);

            var matrix = rotationZYZMatrix(r.X, r.Y, r.Z);
            matrix = Flip(matrix);
            var rotatedXYZ = rotatePoint3D(p, matrix);

            var rotated = new SpaceXYZ(rotatedXYZ.X, rotatedXYZ.Y, rotatedXYZ.Z);

            GeomUtility.RoundPoint(rotated);

            return rotated;
        }
        /// <summary>
        /// Like Rotate but with the Z-Y-X convention: rotation.X turns about Z, rotation.Y about Y
        /// and rotation.Z about X, and the X-axis turn is applied to the point first.
        /// </summary>
        public static SpaceXYZ Rotate2(SpaceXYZ point, SpaceXYZ rotation)
        {
            var p = new Point3Df(point);
            var r = new Point3Df(rotation);

            var matrix = rotationZYXMatrix(r.X, r.Y, r.Z);
            var rotatedXYZ = rotatePoint3D(p, matrix);

            var rotated = new SpaceXYZ(rotatedXYZ.X, rotatedXYZ.Y, rotatedXYZ.Z);

            GeomUtility.RoundPoint(rotated);

            return rotated;
        }
        /// <summary>
        /// Inverts Rotate2 with the transposed ZYX matrix; it pairs only with Rotate2, since Rotate
        /// uses the ZYZ convention.
        /// </summary>
        public static SpaceXYZ RotateBack2(SpaceXYZ point, SpaceXYZ rotation)
        {
            var p = new Point3Df(point);
            var r = new Point3Df(rotation);

            var matrix = rotationZYXMatrix(r.X, r.Y, r.Z);
            matrix = Flip(matrix);
            var rotatedXYZ = rotatePoint3D(p, matrix);

            var rotated = new SpaceXYZ(rotatedXYZ.X, rotatedXYZ.Y, rotatedXYZ.Z);

            GeomUtility.RoundPoint(rotated);

            return rotated;
        }
        #region Private Functions
        /// <summary>
        /// Treats entry 0 as a and entry 1 as b and returns the angle of the vector (-b, a), which
        /// is perpendicular to (a, b), in radians within (-π, π]. Example: a = 1, b = 0 gives π/2.
        /// Entries past index 1 are ignored, and at least two are required.
        /// </summary>
        private static float? angleDirectionLine(double[] lineParameters)
        {
            if (lineParameters != null && lineParameters.Length != 0)
            {
                float a = ((float)lineParameters[0]);
                float b = ((float)lineParameters[1]);
               
                return (float)Math.Atan2(a, -b);
            }

            // Null only for a missing or empty array; the width-based overload then falls back to
            // 0 through ??.
            return null;
        }
        /// <summary>
        /// Rotates about an arbitrary center by shifting the point to the center, multiplying by
        /// the matrix and shifting back. It returns null when any input is null or the matrix does
        /// not hold nine elements.
        /// </summary>
        private static Point3Df rotatePoint3D(Point3Df rotatingPoint3D,
                                             Point3Df centerPoint,
                                             float[,] rotationMatrix)
        {
            // Array.Length counts every element of a two-dimensional array, so a 3x3 matrix gives
            // 9.
            if (centerPoint != null && rotatingPoint3D != null &&
                rotationMatrix != null && rotationMatrix.Length == 9)
            {
                Point3Df relativePoint3D = new Point3Df(rotatingPoint3D.X - centerPoint.X,
                                                        rotatingPoint3D.Y - centerPoint.Y,
                                                        rotatingPoint3D.Z - centerPoint.Z);

                Point3Df rotatedPoint3D = new Point3Df() { X = relativePoint3D.X *
                                                                rotationMatrix[0, 0] +
                                                               relativePoint3D.Y *
                                                                rotationMatrix[0, 1] +
                                                               relativePoint3D.Z *
                                                                rotationMatrix[0, 2],

                                                           Y = relativePoint3D.X *
                                                                rotationMatrix[1, 0] +
                                                               relativePoint3D.Y *
                                                                rotationMatrix[1, 1] +
                                                               relativePoint3D.Z *
                                                                rotationMatrix[1, 2],

                                                           Z = relativePoint3D.X *
                                                                rotationMatrix[2, 0] +
                                                               relativePoint3D.Y *
                                                                rotationMatrix[2, 1] +
                                                               relativePoint3D.Z *
                                                                rotationMatrix[2, 2]
                                                            };

                // Adding the center back leaves the center itself fixed by the rotation.
                rotatedPoint3D.X += centerPoint.X;
                rotatedPoint3D.Y += centerPoint.Y;
                rotatedPoint3D.Z += centerPoint.Z;

                return rotatedPoint3D;
            }

            return null;
        }

        /// <summary>
        /// Multiplies the matrix by the point as a column vector: row i of the matrix dotted with
        /// the point gives coordinate i. The rotation is about the origin, and callers add any
        /// center themselves.
        /// </summary>
        private static Point3Df rotatePoint3D(Point3Df rotatingPoint3D,
                                          float[,] rotationMatrix)
        {
            if (rotatingPoint3D != null && 
                rotationMatrix != null && rotationMatrix.Length == 9)
            {
              
                Point3Df rotatedPoint3D = new Point3Df() { X = rotatingPoint3D.X *
                                                                rotationMatrix[0, 0] +
                                                               rotatingPoint3D.Y *
                                                                rotationMatrix[0, 1] +
                                                               rotatingPoint3D.Z *
                                                                rotationMatrix[0, 2],

                                                           Y = rotatingPoint3D.X *
                                                                rotationMatrix[1, 0] +
                                                               rotatingPoint3D.Y *
                                                                rotationMatrix[1, 1] +
                                                               rotatingPoint3D.Z *
                                                                rotationMatrix[1, 2],

                                                           Z = rotatingPoint3D.X *
                                                                rotationMatrix[2, 0] +
                                                               rotatingPoint3D.Y *
                                                                rotationMatrix[2, 1] +
                                                               rotatingPoint3D.Z *
                                                                rotationMatrix[2, 2]
                                                            };

                return rotatedPoint3D;
            }

            return null;
        }

        /// <summary>
        /// from https://mcstools.ru/5-signalizatsiya/42-metodologiya-azimutalnogo-tsiklicheskogo-skanirovaniya-formirovanie-matritsy-povorota-v-zyz-modele
        /// </summary>
        /// <param name="angle1_Rad"></param>
        /// <param name="angle2_Rad"></param>
        /// <param name="angle3_Rad"></param>
        /// <returns></returns>
        private static float[,] rotationZYZMatrix(float angle1_Rad, float angle2_Rad, float angle3_Rad)
        {
            // Builds the Z-Y-Z Euler matrix Rz(angle1)·Ry(angle2)·Rz(angle3), so a point is turned
            // by angle3 about Z, then by angle2 about Y, then by angle1 about Z. All-zero angles
            // give the identity, and angle3 = 0 reduces it to Rz(angle1)·Ry(angle2).
            float sinFi = (float)Math.Sin(angle1_Rad);
            float cosFi = (float)Math.Cos(angle1_Rad);
            float sinTeta = (float)Math.Sin(angle2_Rad);
            float cosTeta = (float)Math.Cos(angle2_Rad);
            float sinPsi = (float)Math.Sin(angle3_Rad);
            float cosPsi = (float)Math.Cos(angle3_Rad);

            float[,] result = new float[3, 3];

            result[0, 0] = cosFi * cosTeta * cosPsi - sinFi * sinPsi;
            result[1, 0] = sinFi * cosTeta * cosPsi + cosFi * sinPsi;
            result[2, 0] = -sinTeta * cosPsi;

            result[0, 1] = -cosFi * cosTeta * sinPsi - sinFi * cosPsi;
            result[1, 1] = -sinFi * cosTeta * sinPsi + cosFi * cosPsi;
            result[2, 1] = sinTeta * sinPsi;

            result[0, 2] = cosFi * sinTeta;
            result[1, 2] = sinFi * sinTeta;
            result[2, 2] = cosTeta;

            return result;
        }

       
        /// <summary>
        /// Builds the ZYZ matrix multiplied on the right by a Z turn of -angle1, which is
        /// Rz(angle1)·Ry(angle2)·Rz(angle3 − angle1). Example: angle2 = angle3 = 0 gives the
        /// identity for any angle1.
        /// </summary>
        private static float[,] rotationYZMatrix(float angle1_Rad, float angle2_Rad, float angle3_Rad)
        {
            float sinFi = (float)Math.Sin(angle1_Rad);
            float cosFi = (float)Math.Cos(angle1_Rad);
            float sinTeta = (float)Math.Sin(angle2_Rad);
            float cosTeta = (float)Math.Cos(angle2_Rad);
            float sinPsi = (float)Math.Sin(angle3_Rad);
            float cosPsi = (float)Math.Cos(angle3_Rad);

            float[,] result = new float[3, 3];

            // Column 0 is cos(angle1) times ZYZ column 0 minus sin(angle1) times ZYZ column 1; the
            // bracketed terms are ZYZ entries, some with their sign folded in.
            result[0, 0] = cosFi * (cosFi * cosTeta * cosPsi - sinFi * sinPsi) + sinFi * (cosFi * cosTeta * sinPsi + sinFi * cosPsi);
            result[1, 0] = cosFi * (sinFi * cosTeta * cosPsi + cosFi * sinPsi) + sinFi * (sinFi * cosTeta * sinPsi - cosFi * cosPsi);
            result[2, 0] = -cosFi * sinTeta * cosPsi - sinTeta * sinPsi * sinFi;

            // Column 1 is sin(angle1) times ZYZ column 0 plus cos(angle1) times ZYZ column 1.
            result[0, 1] = sinFi * (cosFi * cosTeta * cosPsi - sinFi * sinPsi) - cosFi * (cosFi * cosTeta * sinPsi + sinFi * cosPsi);
            result[1, 1] = sinFi * (sinFi * cosTeta * cosPsi + cosFi * sinPsi) + cosFi * (-sinFi * cosTeta * sinPsi + cosFi * cosPsi);
            result[2, 1] = -sinTeta * cosPsi * sinFi + sinTeta * sinPsi * cosFi;

            // The Z turn on the right leaves the third column unchanged, so it equals column 2 of
            // the ZYZ matrix.
            result[0, 2] = cosFi * sinTeta;
            result[1, 2] = sinFi * sinTeta;
            result[2, 2] = cosTeta;

            return result;
        }
       

        /// <summary>
        /// Builds Rz(angle1)·Ry(angle2)·Rx(angle3), the Z-Y-X convention: a point is turned by
        /// angle3 about X first, then by angle2 about Y, then by angle1 about Z. Column 0 is the
        /// image of the X axis, and its Z entry, -sin(angle2), depends on the Y angle alone.
        /// </summary>
        private static float[,] rotationZYXMatrix(float angle1_Rad, float angle2_Rad, float angle3_Rad)
        {
            float sinCi = (float)Math.Sin(angle1_Rad);
            float cosCi = (float)Math.Cos(angle1_Rad);
            float sinBi = (float)Math.Sin(angle2_Rad);
            float cosBi = (float)Math.Cos(angle2_Rad);
            float sinAi = (float)Math.Sin(angle3_Rad);
            float cosAi = (float)Math.Cos(angle3_Rad);

            float[,] result = new float[3, 3];

            result[0, 0] = cosCi * cosBi;
            result[1, 0] = sinCi * cosBi;
            result[2, 0] = -sinBi;

            result[0, 1] = -sinCi * cosAi + cosCi * sinBi * sinAi;
            result[1, 1] = cosCi * cosAi + sinCi * sinBi * sinAi;
            result[2, 1] = cosBi * sinAi;

            result[0, 2] = sinCi * sinAi + cosCi * sinBi * cosAi;
            result[1, 2] = -cosCi * sinAi + sinCi * sinBi * cosAi;
            result[2, 2] = cosBi * cosAi;

            return result;
        }

        /// <summary>
        /// Builds the same kind of product as rotationZYXMatrix with the argument roles reversed:
        /// angle1 turns about X, angle2 about Y and angle3 about Z, giving
        /// Rz(angle3)·Ry(angle2)·Rx(angle1).
        /// </summary>
        private static float[,] rotationXYZMatrix(float angle1_Rad, float angle2_Rad, float angle3_Rad)
        {
            float sinCi = (float)Math.Sin(angle1_Rad);
            float cosCi = (float)Math.Cos(angle1_Rad);
            float sinBi = (float)Math.Sin(angle2_Rad);
            float cosBi = (float)Math.Cos(angle2_Rad);
            float sinAi = (float)Math.Sin(angle3_Rad);
            float cosAi = (float)Math.Cos(angle3_Rad);

            float[,] result = new float[3, 3];

            result[0, 0] = cosBi * cosAi;
            result[1, 0] = cosBi * sinAi;
            result[2, 0] = -sinBi;

            result[0, 1] = sinCi * sinBi * cosAi - cosCi * sinAi;
            result[1, 1] = cosCi * cosAi + sinCi * sinBi * sinAi;
            result[2, 1] = sinCi * cosBi;

            result[0, 2] = cosCi * sinBi * cosAi + sinCi * sinAi;
            result[1, 2] = cosCi * sinBi * sinAi - sinCi * cosAi;
            result[2, 2] = cosCi * cosBi;

            return result;
        }

        /// <summary>
        /// Double-precision counterpart of rotationZYZMatrix with identical entries; its double[,]
        /// result matches the matrix type rotateSpaceXYZ takes.
        /// </summary>
        private static double[,] rotationZYZMatrixDouble(double angle1_Rad, double angle2_Rad, double angle3_Rad)
        {
            double sinFi = Math.Sin(angle1_Rad);
            double cosFi = Math.Cos(angle1_Rad);
            double sinTeta = Math.Sin(angle2_Rad);
            double cosTeta = Math.Cos(angle2_Rad);
            double sinPsi = Math.Sin(angle3_Rad);
            double cosPsi = Math.Cos(angle3_Rad);

            double[,] result = new double[3, 3];

            result[0, 0] = cosFi * cosTeta * cosPsi - sinFi * sinPsi;
            result[1, 0] = sinFi * cosTeta * cosPsi + cosFi * sinPsi;
            result[2, 0] = -sinTeta * cosPsi;

            result[0, 1] = -cosFi * cosTeta * sinPsi - sinFi * cosPsi;
            result[1, 1] = -sinFi * cosTeta * sinPsi + cosFi * cosPsi;
            result[2, 1] = sinTeta * sinPsi;

            result[0, 2] = cosFi * sinTeta;
            result[1, 2] = sinFi * sinTeta;
            result[2, 2] = cosTeta;

            return result;
        }
        /// <summary>
        /// Multiplies a SpaceXYZ by a double matrix about the origin and treats a null Z as 0, so a
        /// plan point (X, Y, null) is rotated as if it lay at height 0. Any non-null result has a Z
        /// value, and null input or a matrix without nine elements gives null.
        /// </summary>
        private static SpaceXYZ rotateSpaceXYZ(SpaceXYZ rotatingPoint3D, double[,] rotationMatrix)
        {
            if (rotatingPoint3D != null &&
                rotationMatrix != null && rotationMatrix.Length == 9)
            {
                SpaceXYZ rotatedPoint3DMatrix = new SpaceXYZ();
                rotatedPoint3DMatrix.X = (double)(rotatingPoint3D.X * rotationMatrix[0, 0] +
                                                                rotatingPoint3D.Y * rotationMatrix[0, 1] +
                                                                (rotatingPoint3D.Z ?? 0) * rotationMatrix[0, 2]);
                rotatedPoint3DMatrix.Y = (double)(rotatingPoint3D.X * rotationMatrix[1, 0] +
                                                  rotatingPoint3D.Y * rotationMatrix[1, 1] +
                                                  (rotatingPoint3D.Z ?? 0) * rotationMatrix[1, 2]);
                rotatedPoint3DMatrix.Z = (double)(rotatingPoint3D.X * rotationMatrix[2, 0] +
                                                  rotatingPoint3D.Y * rotationMatrix[2, 1] +
                                                  (rotatingPoint3D.Z ?? 0) * rotationMatrix[2, 2]);

                return rotatedPoint3DMatrix;
            }

            return null;
        }
        /// <summary>
        /// транспонирование матрицы
        /// </summary>
        /// <param name="rotationMatrix"></param>
        /// <returns></returns>
        private static float[,] Flip(float[,] rotationMatrix)
        {
            // Works for any rectangular matrix and yields a columns-by-rows result; for the 3x3
            // rotation matrices used here, the transpose is the inverse rotation.
            var currRows = rotationMatrix.GetLength(0);
            var currCols = rotationMatrix.GetLength(1);
            var newMatrix = new float[currCols, currRows];

            for (int row = 0; row < currRows; row++)
            {
                for (int col = 0; col < currCols; col++)
                {
                    // Entry (row, col) moves to (col, row), so row i of the input becomes column i
                    // of the output.
                    newMatrix[col, row] = rotationMatrix[row, col];
                }
            }
            return newMatrix;
        }

        #endregion
    }
}
