/*
 * Computes where repeated elements such as columns or bearings sit across a bridge cross section,
 * and the matching spacing and support level. The point methods lower the cross-section points by
 * a vertical offset and spread elements evenly over the usable width. They turn horizontal
 * distances into lengths along sloped lines by dividing by the cosine of the slope angle.
 * Offset-based placement takes two steps: GetElementSideOffsets yields offsets from the alignment,
 * and GetPointsAlongCrossSection turns them into points. Every spacing helper ends in
 * GetElementDistanceOnSupportCrossSection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using REX.Bridges.Common.Utilities;
using REX.Bridges.Common.Bridge.ElementCategory;
using REX.Bridges.Common.Geometry;
using BElementCategory_Strings = REX.Bridges.Common.Resources.Strings.BElementCategory;
using REX.Bridges.Common.Bridge.JointCategory;

using Autodesk.AutoCAD.DatabaseServices;

namespace REX.Bridges.Common.Bridge
{
    public static class BPositioningUtils
    {
        /// <summary>
        /// Returns noOfPointsNeeded points on the lowered cross section, with the outer points
        /// inset horizontally by leftmostPointOffset and rightmostPointOffset. Only the
        /// TwoSlopes/NoSlope and OneSlope/NoSlope pairs build points. OneSlope/OneSlope throws
        /// NotImplementedException, and any other pair, such as TwoSlopes over OneSlope, returns an
        /// empty array.
        /// </summary>
        public static BXyz[] GetLocationPointsAlongCrossSection(BCrossSection crossSection, int noOfPointsNeeded,
            BElementCategory<BElementCategory.Slope.Super> superstructureSlopeType,
            BElementCategory<BElementCategory.Slope.Sub> substructureSlopeType,
            double verticalOffsetFromAlignment,
            double leftmostPointOffset,
            double rightmostPointOffset)
        {
            // A TwoSlopes substructure is handed to BException with the resource names for the
            // slope type before any point is built.
            if (substructureSlopeType == BElementCategory.Slope.Sub.TwoSlopes)
            {
                BException.ThrowArgumentExceptionSlopeTypeCantBeTwoSlopes
                    (BElementCategory_Strings.Slope_Sub, BElementCategory_Strings.Slope_Type_TwoSlopes);
            }

            List<BXyz> locationPoints = new List<BXyz>();

            #region TwoSlopes - NoSlope
            if (superstructureSlopeType == BElementCategory.Slope.Super.TwoSlopes &&
                substructureSlopeType == BElementCategory.Slope.Sub.NoSlope)
            {
                // Subtracting a purely vertical vector moves each reference point down by the
                // offset and keeps its X and Y.
                BXyz alignmentOffset = new BXyz(0, 0, verticalOffsetFromAlignment);
                BXyz pointOtL = crossSection.PointLeft - alignmentOffset;
                BXyz pointOtA = crossSection.AlignmentPoint - alignmentOffset;
                BXyz pointOtR = crossSection.PointRight - alignmentOffset;

                // d1 is the horizontal spacing: the usable width divided by the number of gaps.
                // Example: DistanceLeft 5, DistanceRight 5, insets 1 and 1 and five points give 8
                // / 4 = 2. With one point only i = 0 runs, so d1 plays no part.
                double d1 = (crossSection.DistanceLeft + crossSection.DistanceRight - leftmostPointOffset - rightmostPointOffset) / 2;
                if (noOfPointsNeeded != 1)
                {
                    d1 = (crossSection.DistanceLeft + crossSection.DistanceRight - leftmostPointOffset - rightmostPointOffset) / (noOfPointsNeeded - 1);
                }

                // Ends as the index of the last point placed on the left slope; right-slope points
                // count their steps from the index after it.
                int startOffsetN = 0;

                for (int i = 0; i < noOfPointsNeeded; i++)
                {
                    // The horizontal distance of point i from the left edge picks the slope: below
                    // DistanceLeft it is the left slope, otherwise the right one.
                    if (i * d1 + leftmostPointOffset < crossSection.DistanceLeft)
                    {
                        // Dividing by the cosine turns a horizontal distance into a length along
                        // the slope, so the points keep the spacing d1 in plan.
                        double factor = Math.Cos(-crossSection.AngleLeft);

                        BXyz leftDiff = pointOtA - pointOtL;
                        BXyz leftNorm = leftDiff / leftDiff.Length;

                        BXyz newPoint = pointOtL + (leftNorm * leftmostPointOffset / factor) + (leftNorm * i * d1 / factor);
                        locationPoints.Add(newPoint);

                        startOffsetN = i;
                    }
                    else
                    {
                        double factor = Math.Cos(-crossSection.AngleRight);

                        BXyz rightDiff = pointOtA - pointOtR;
                        BXyz rightNorm = rightDiff / rightDiff.Length;

                        // Right-slope points start at the right inset and move toward the
                        // alignment point, so they are added right to left. In the example, i = 0
                        // to 4 land 1, 3, 9, 7 and 5 from the left edge.
                        BXyz newPoint = pointOtR + (rightNorm * rightmostPointOffset / factor) + (rightNorm * (i - startOffsetN - 1) * d1 / factor);
                        locationPoints.Add(newPoint);
                    }
                }
            }
            #endregion TwoSlopes - NoSlope

            #region OneSlope - NoSlope
            if (superstructureSlopeType == BElementCategory.Slope.Super.OneSlope &&
                substructureSlopeType == BElementCategory.Slope.Sub.NoSlope)
            {
                BXyz alignmentOffset = new BXyz(0, 0, verticalOffsetFromAlignment);
                BXyz pointOtL = crossSection.PointLeft -alignmentOffset;
                BXyz pointOtR = crossSection.PointRight - alignmentOffset;
                // A single slope runs straight from the left point to the right point, so one
                // direction vector serves both edges.
                BXyz pointOtBottom = pointOtR - pointOtL;
                BXyz normPointOtBottom = pointOtBottom / pointOtBottom.Length;

                BXyz firstColumnPosition = pointOtL +
                    (normPointOtBottom * leftmostPointOffset / Math.Cos(crossSection.AngleBottom));

                // Holds the vector from the first position to the last one, not a position.
                BXyz lastColumnPosition = pointOtR -
                    (normPointOtBottom * rightmostPointOffset / Math.Cos(crossSection.AngleBottom)) -
                    firstColumnPosition;
                int lastDivideByN = (noOfPointsNeeded > 1) ? (noOfPointsNeeded - 1) : 2; // A single element is placed in the middle, not on an edge.
                // Example: three points give a step of span / 2 and positions at 0, span / 2 and
                // span from the first; one point lands at span / 2.
                BXyz dimenzionsChangeDeltaVector = lastColumnPosition / lastDivideByN;
                if (noOfPointsNeeded == 1)
                {
                    locationPoints.Add(firstColumnPosition + dimenzionsChangeDeltaVector);
                }
                else
                {
                    for (int i = 0; i < noOfPointsNeeded; i++)
                    {
                        locationPoints.Add(firstColumnPosition + (dimenzionsChangeDeltaVector * i));
                    }
                }
            }
            #endregion OneSlope - NoSlope

            #region OneSlope - OneSlope
            if (superstructureSlopeType == BElementCategory.Slope.Super.OneSlope &&
                substructureSlopeType == BElementCategory.Slope.Sub.OneSlope)
            {
                throw new NotImplementedException();
            }
            #endregion OneSlope - OneSlope
            
            return locationPoints.ToArray();
        }

        /// <summary>
        /// Places two independent, evenly spaced groups. The first has noOfPointsNeeded1 points
        /// between the lowered left point and the lowered alignment point, using AngleLeft and the
        /// first insets. The second has noOfPointsNeeded2 points between the alignment point and
        /// the right point, using AngleRight. The array holds the first group, then the second,
        /// each left to right. A group of one sits mid-range, and a count of zero adds nothing.
        /// </summary>
        public static BXyz[] GetLocationPointsAlongCrossSection(BCrossSection crossSection,
            int noOfPointsNeeded1, int noOfPointsNeeded2, double verticalOffsetFromAlignment,
            double leftmostPointOffset1, double rightmostPointOffset1,
            double leftmostPointOffset2, double rightmostPointOffset2)
        {
            List<BXyz> locationPoints = new List<BXyz>();

            BXyz alignmentOffset = new BXyz(0, 0, verticalOffsetFromAlignment);

            BXyz pointOtL = crossSection.PointLeft - alignmentOffset;
            BXyz pointOtAl = crossSection.AlignmentPoint - alignmentOffset;
            BXyz pointOtBottom = pointOtAl - pointOtL;
            BXyz normPointOtBottom = pointOtBottom / pointOtBottom.Length;

            BXyz firstColumnPosition = pointOtL +
                (normPointOtBottom * leftmostPointOffset1 / Math.Cos(-crossSection.AngleLeft));

            // rightmostPointOffset1 is measured back from the alignment point, so this vector
            // spans the inset range of the left group.
            BXyz lastColumnPosition = pointOtAl -
                (normPointOtBottom * rightmostPointOffset1 / Math.Cos(-crossSection.AngleLeft)) -
                firstColumnPosition;

            int lastDivideByN = (noOfPointsNeeded1 > 1) ? (noOfPointsNeeded1 - 1) : 2;
            BXyz dimenzionsChangeDeltaVector = lastColumnPosition / lastDivideByN;

            if (noOfPointsNeeded1 == 1)
            {
                locationPoints.Add(firstColumnPosition + dimenzionsChangeDeltaVector);
            }
            else
            {
                for (int i = 0; i < noOfPointsNeeded1; i++)
                {
                    locationPoints.Add(firstColumnPosition + (dimenzionsChangeDeltaVector * i));
                }
            }



            alignmentOffset = new BXyz(0, 0, verticalOffsetFromAlignment);
            // The second group reuses the same variables, with the alignment point as its left
            // end.
            pointOtL = crossSection.AlignmentPoint - alignmentOffset;
            BXyz pointOtR = crossSection.PointRight - alignmentOffset;
            pointOtBottom = pointOtR - pointOtL;
            normPointOtBottom = pointOtBottom / pointOtBottom.Length;

            firstColumnPosition = pointOtL + (normPointOtBottom * leftmostPointOffset2 / Math.Cos(-crossSection.AngleRight));

            lastColumnPosition = pointOtR -
                (normPointOtBottom * rightmostPointOffset2 / Math.Cos(-crossSection.AngleRight)) -
                firstColumnPosition;

            lastDivideByN = (noOfPointsNeeded2 > 1) ? (noOfPointsNeeded2 - 1) : 2;
            dimenzionsChangeDeltaVector = lastColumnPosition / lastDivideByN;

            int numberOfBearings = noOfPointsNeeded1 + noOfPointsNeeded2;

            if (noOfPointsNeeded2 == 1)
            {
                locationPoints.Add(firstColumnPosition + dimenzionsChangeDeltaVector);
            }
            else
            {
                // i starts at noOfPointsNeeded1, so the step index i - noOfPointsNeeded1 runs from
                // 0 to noOfPointsNeeded2 - 1.
                for (int i = noOfPointsNeeded1; i < numberOfBearings; i++)
                {
                    locationPoints.Add(firstColumnPosition + (dimenzionsChangeDeltaVector * (i - noOfPointsNeeded1)));
                }
            }
            
            return locationPoints.ToArray();
        }

        /// <summary>
        /// Returns the lowest Z among elementPositions minus verticalOffsetFromLowest; for example,
        /// Z values 10.2, 9.8 and 10.0 with offset 0.5 give 9.3. Both handled pairs compute it
        /// identically. OneSlope/OneSlope throws NotImplementedException, and any other pair
        /// returns 0. An empty array throws IndexOutOfRangeException at elementPositions[0].
        /// </summary>
        public static double GetSupportLevel(BXyz[] elementPositions, double verticalOffsetFromLowest,
            BElementCategory<BElementCategory.Slope.Super> superstructureSlopeType,
            BElementCategory<BElementCategory.Slope.Sub> substructureSlopeType)
        {
            #region TwoSlopes - NoSlope
            if (superstructureSlopeType == BElementCategory.Slope.Super.TwoSlopes &&
                substructureSlopeType == BElementCategory.Slope.Sub.NoSlope)
            {
                double lowest = elementPositions[0].Z;
                
                foreach (BXyz elementPosition in elementPositions)
                {
                    if (elementPosition.Z < lowest)
                    {
                        lowest =  elementPosition.Z;
                    }
                }

                return lowest - verticalOffsetFromLowest;
            }
            #endregion TwoSlopes - NoSlope

            #region OneSlope - NoSlope
            if (superstructureSlopeType == BElementCategory.Slope.Super.OneSlope &&
                substructureSlopeType == BElementCategory.Slope.Sub.NoSlope)
            {
                double lowest = elementPositions[0].Z;

                foreach (BXyz elementPosition in elementPositions)
                {
                    if (elementPosition.Z < lowest)
                    {
                        lowest = elementPosition.Z;
                    }
                }

                return lowest - verticalOffsetFromLowest;
            }
            #endregion OneSlope - NoSlope

            #region OneSlope - OneSlope
            if (superstructureSlopeType == BElementCategory.Slope.Super.OneSlope &&
                substructureSlopeType == BElementCategory.Slope.Sub.OneSlope)
            {
                throw new NotImplementedException();
            }
            #endregion OneSlope - OneSlope
            return 0;
        }

        /// <summary>
        /// Returns nOfElements offsets counted from the alignment, for use with
        /// GetPointsAlongCrossSection. One element gets 0. Several start at DistanceLeft -
        /// leftElementOffset and step down by the Center spacing. Example: DistanceLeft 5, insets 1
        /// and 1 and spacing 2 for five elements give 4, 2, 0, -2, -4. A count below one gives an
        /// empty list.
        /// </summary>
        public static List<double> GetElementSideOffsets(BCrossSection cs, double leftElementOffset, double rightElementOffset, int nOfElements)
        {
            List<double> l = new List<double>();

            if (nOfElements == 1)
            {
                l.Add(0);
            }
            else
            {
                double d = GetElementDistanceOnSupportCrossSection(cs, leftElementOffset, rightElementOffset,
                    nOfElements, BElementSide.Center);

                double firstOffsetLeft = cs.DistanceLeft - leftElementOffset;

                for (int i = 0; i < nOfElements; i++)
                {
                    l.Add(firstOffsetLeft);
                    firstOffsetLeft -= d;
                }
            }

            return l;
        }
        
        public static double GetElementDistanceOnSupport(BSupport support, double leftmostElementOffset, double rightmostElementOffset,
            double nofelements, BElementSide side)
        {
            return GetElementDistanceOnSupportCrossSection(support.CrossSection, leftmostElementOffset, rightmostElementOffset, 
                nofelements, side);            
        }

        /// <summary>
        /// Uses the cross section halfway between the two supports, taken from the front support's
        /// bridge road at offset 0, with the left and right insets averaged over both supports.
        /// Example: stations 100 and 140 and left insets 1.0 and 1.4 give station 120 and inset
        /// 1.2.
        /// </summary>
        public static double GetElementDistanceOnSpan(BSupport frontSupport, BSupport backSupport, 
            double leftmostElementOffsetOnFrontSupport, double rightmostElementOffsetOnFrontSupport,
            double leftmostElementOffsetOnBackSupport, double rightmostElementOffsetOnBackSupport,
            double nofelements, BElementSide side)
        {
            double midStation = frontSupport.Station + (backSupport.Station - frontSupport.Station) / 2;
            double offset1 = (leftmostElementOffsetOnFrontSupport + leftmostElementOffsetOnBackSupport) / 2;
            double offset2 = (rightmostElementOffsetOnFrontSupport + rightmostElementOffsetOnBackSupport) / 2;
            double offset = 0;

            return GetElementDistanceOnSupportCrossSection(
                frontSupport.Bridge.RoadWrapper.GetCrossSection(
                midStation, 
                offset), offset1, offset2, nofelements, side);
        }

        /// <summary>
        /// For a side that BEx.IsLeftOrRight rejects, the spacing is the usable width over the
        /// number of gaps, for example (5 + 5 - 1 - 1) / (5 - 1) = 2. One element or fewer gives 0,
        /// and accepted sides always give 0.
        /// </summary>
        public static double GetElementDistanceOnSupportCrossSection(BCrossSection cs, double leftmostElementOffset, double rightmostElementOffset, 
            double nofelements, BElementSide side)
        {
            if (BEx.IsLeftOrRight(side) == false)
            {
                double distance = cs.DistanceLeft + cs.DistanceRight - leftmostElementOffset - rightmostElementOffset;

                double offset = 0;
                if (nofelements > 1)
                {
                    offset = distance / (nofelements - 1);
                }

                return offset;
            }

            return 0;
        }

        /// <summary>
        /// Keeps list order, so each point lines up by index with its offset.
        /// </summary>
        public static List<BXyz> GetPointsAlongCrossSection(BCrossSection cs, List<double> offsets)
        {
            List<BXyz> l = new List<BXyz>();

            foreach (double offset in offsets)
            {
                l.Add(cs.GetPoint(offset));
            }

            return l;
        }
    }
}
