/*
 * Turns descriptor values into 2D cross-section outlines (SectionShape point loops, with V as
 * height) for a bridge: road surface, deck, haunches, girders, barriers and rectangular or
 * trapezoidal solid templates. Road and barrier outlines start from the side vectors of a
 * RoadSectionCore. Deck, haunch and girder outlines sit on an upper-bound chain of EdgeCurve
 * objects, which is read through GetProjection or GetHaunchLine. The builders add Points in
 * outline order, mark some point indexes as lower or upper bound, and finish with Initalize; the
 * three template builders are the exception and never call Initalize. The last two methods map a
 * section outline to global XYZ points through RoadSection.GetGlobalPoint.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrinoZa.Core
{
    static class ShapeHelper
    {
        /// <summary>
        /// The outline starts at the alignment point (0, VerticalOffset). Each top corner extends a
        /// core side vector by its offset along that side's own direction, and the matching bottom
        /// corner sits Height straight below it. Example: Left (-5, 0), LeftOffset 0.5,
        /// VerticalOffset 0.2 and Height 0.3 give roadLeft (-5.5, 0.2) and leftBottomPoint (-5.5,
        /// -0.1).
        /// </summary>
        public static SectionShape CreateRoad(RoadDescriptor roadDesc, RoadSectionCore core)
        {
            SectionShape shape = new SectionShape();
            shape.Name = "Road";
            shape.Category = SectionShapeCategory.Road;

            UV roadAlignPoint = new UV(0, roadDesc.VerticalOffset);
            UV roadLeft = roadAlignPoint + core.Left + core.Left.Normalize() * roadDesc.LeftOffset;
            UV roadRight = roadAlignPoint + core.Right + core.Right.Normalize() * roadDesc.RightOffset;

            UV leftBottomPoint = new UV(roadLeft.U, roadLeft.V - roadDesc.Height);
            UV rightBottomPoint = new UV(roadRight.U, roadRight.V - roadDesc.Height);

            UV middleBottom = new UV(roadAlignPoint.U, roadAlignPoint.V - roadDesc.Height);

            // Index 2 is the right bottom corner. Points then run align, top right, right bottom,
            // optional middle bottom, left bottom, top left.
            shape.LowerBoundIndexes.Add(2);
            shape.Points.Add(roadAlignPoint);  //align point
            shape.Points.Add(roadRight); // top right point
            shape.Points.Add(rightBottomPoint);
            // A Variable road adds a bottom vertex under the alignment point, so its underside
            // breaks at U = 0 instead of running as one segment between the bottom corners. That
            // vertex is also marked as lower bound.
            if (roadDesc.Type == RoadType.Variable)
            {
                shape.Points.Add(middleBottom);
                shape.LowerBoundIndexes.Add(3);
            }
            shape.Points.Add(leftBottomPoint);
            shape.Points.Add(roadLeft);
            shape.Initalize();
            return shape;
        }

        public static SectionShape CreateDeckShape(DeckDescriptor deckDesc, RoadSectionCore core, IEnumerable<EdgeCurve> upperBound)
        {
            SectionShape shape = new SectionShape();
            shape.Name = "Deck";
            shape.Category = SectionShapeCategory.Deck;

            // Item1 and Item3 are the left and right offsets relative to the alignment point
            // Item2, so the corners below are rebuilt by adding them back to align.
            var projectionOnCurve = core.GetProjection(upperBound);
            int curveCount = upperBound.Count();

            // For Box decks no points are added, and an empty shape is initialised and returned.
            if (deckDesc.Type != DeckType.Box)
            {
                UV align = projectionOnCurve.Item2;
                // Each top corner is pushed outward along its own offset direction by the side
                // offset, in the same way as in CreateRoad.
                UV right = align + projectionOnCurve.Item3 + projectionOnCurve.Item3.Normalize() * deckDesc.RightOffset;
                UV left = align + projectionOnCurve.Item1 + projectionOnCurve.Item1.Normalize() * deckDesc.LeftOffset;
                UV leftBottomPoint = new UV(left.U, left.V - deckDesc.Height);
                UV rightBottomPoint = new UV(right.U, right.V - deckDesc.Height);
                UV middleBottom = new UV(align.U, align.V - deckDesc.Height);

                shape.LowerBoundIndexes.Add(2);
                shape.Points.Add(align);  //align point
                shape.Points.Add(right); // top right point
                shape.Points.Add(rightBottomPoint);

                // The upper-bound indexes are listed before the points exist and point at the
                // top-left corner. With the middle bottom vertex there are six points (0 align … 5
                // left), so the top left is index 5; otherwise there are five points and it is
                // index 4. Index 0, the alignment point, completes the upper bound.
                if (deckDesc.Type == DeckType.Variable)
                {
                    shape.Points.Add(middleBottom);
                    shape.LowerBoundIndexes.Add(3);
                    shape.UpperBoundIndexes.Add(5);
                }
                else
                {
                    shape.UpperBoundIndexes.Add(4);
                }

                shape.UpperBoundIndexes.Add(0);

                shape.Points.Add(leftBottomPoint);
                shape.Points.Add(left);
            }

            shape.Initalize();
            return shape;
        }

        /// <summary>
        /// Picks the haunch builder by type. Any other type returns null, and no shape is built.
        /// </summary>
        public static SectionShape CreateHaunch(HaunchDescription haunchDesc, IEnumerable<EdgeCurve> upperbound, double u,int girderindex, string haunchPattern)
        {
            switch (haunchDesc.Type)
            {
                case HaunchType.Simple:
                    return CreateSimpleHaunch(haunchDesc, upperbound, u, girderindex, haunchPattern);
                case HaunchType.Angle:
                    return CreateAngleHaunch(haunchDesc, upperbound, u, girderindex, haunchPattern);
                case HaunchType.SimpleAngle:
                    return CreateSimpleAngleHaunch(haunchDesc, upperbound, u, girderindex, haunchPattern);
                default:
                    return null;
            }
        }
        /// <summary>
        /// The upper bound is sampled over Width widened by Hf on each side. Each lower chamfer
        /// point then sits Hf inward and Hf below its sampled end, giving 45-degree corners. The
        /// flat bottom is MinimumHeight below the lower of the two sampled ends, so the haunch is
        /// exactly that deep at its lower end and deeper elsewhere. Example: ends at V 1.20 and
        /// 1.15 with MinimumHeight 0.05 put the bottom at 1.10.
        /// </summary>
        public static SectionShape CreateSimpleAngleHaunch(HaunchDescription haunchDesc, IEnumerable<EdgeCurve> upperbound, double u, int girderindex, string haunchPattern)
        {
            double halfwidth = haunchDesc.Width * 0.5;
            IList<UV> crossSection = upperbound.GetHaunchLine(u - halfwidth - haunchDesc.Hf, u + halfwidth + haunchDesc.Hf);

            UV upperLeft = crossSection.First();
            UV upperRight = crossSection.Last();

            UV lowerLeft = new UV(upperLeft.U + haunchDesc.Hf, upperLeft.V - haunchDesc.Hf);
            UV lowerRight = new UV(upperRight.U - haunchDesc.Hf, upperRight.V - haunchDesc.Hf);

            double bottomLevel = Math.Min(upperLeft.V, upperRight.V);
            bottomLevel -= haunchDesc.MinimumHeight;

            UV bottomLeft = new UV(lowerLeft.U, bottomLevel);
            UV bottomRight = new UV(lowerRight.U, bottomLevel);

            var shape = new SectionShape();
            shape.Name = string.Format(haunchPattern, girderindex + 1);
            shape.Category = SectionShapeCategory.Haunch;
            shape.Number = girderindex;
            shape.Points.AddRange(crossSection);
            shape.Points.Add(lowerRight);
            shape.Points.Add(bottomRight);
            shape.Points.Add(bottomLeft);
            shape.Points.Add(lowerLeft);
            // Points end with lowerRight, bottomRight, bottomLeft, lowerLeft, so Count - 3 marks
            // bottomRight.
            shape.LowerBoundIndexes.Add(shape.Points.Count - 3);
            shape.Initalize();
            return shape;
        }

        /// <summary>
        /// The top is sampled from UpperLeftWidth left of u to UpperRightWidth right of u. The
        /// bottom is Width wide and centred on u, so the sides slope whenever those widths differ
        /// from half of Width.
        /// </summary>
        public static SectionShape CreateAngleHaunch(HaunchDescription haunchDesc, IEnumerable<EdgeCurve> upperbound, double u, int girderindex, string haunchPattern)
        {
            double halfwidth = haunchDesc.Width * 0.5;
            IList<UV> crossSection = upperbound.GetHaunchLine(u - haunchDesc.UpperLeftWidth, u + haunchDesc.UpperRightWidth);

            UV upperLeft = crossSection.First();
            UV upperRight = crossSection.Last();

            double bottomLevel = Math.Min(upperLeft.V, upperRight.V);
            bottomLevel -= haunchDesc.MinimumHeight;

            UV bottomLeft = new UV(u - halfwidth, bottomLevel);
            UV bottomRight = new UV(u + halfwidth, bottomLevel);

            var shape = new SectionShape();
            shape.Name = string.Format(haunchPattern, girderindex + 1);
            shape.Category = SectionShapeCategory.Haunch;
            shape.Number = girderindex;
            shape.Points.AddRange(crossSection);
            shape.Points.Add(bottomRight);
            shape.Points.Add(bottomLeft);
            // Count - 2 is bottomRight, the first of the two bottom corners added after the
            // sampled top.
            shape.LowerBoundIndexes.Add(shape.Points.Count - 2);
            shape.Initalize();
            return shape;
        }

        /// <summary>
        /// The sides drop vertically from the two sampled ends to a flat bottom MinimumHeight below
        /// the lower end.
        /// </summary>
        public static SectionShape CreateSimpleHaunch(HaunchDescription haunchDesc, IEnumerable<EdgeCurve> upperbound, double u, int girderindex, string haunchPattern)
        {
            double halfwidth = haunchDesc.Width * 0.5;
            IList<UV> crossSection = upperbound.GetHaunchLine(u - halfwidth, u + halfwidth);

            UV upperLeft = crossSection.First();
            UV upperRight = crossSection.Last();

            double bottomLevel = Math.Min(upperLeft.V, upperRight.V);
            bottomLevel -= haunchDesc.MinimumHeight;

            UV bottomLeft = new UV(upperLeft.U, bottomLevel);
            UV bottomRight = new UV(upperRight.U, bottomLevel);

            var shape = new SectionShape();
            shape.Name = string.Format(haunchPattern, girderindex + 1);
            shape.Category = SectionShapeCategory.Haunch;
            shape.Number = girderindex;
            shape.Points.AddRange(crossSection);
            shape.Points.Add(bottomRight);
            shape.Points.Add(bottomLeft);
            shape.LowerBoundIndexes.Add(shape.Points.Count - 2);
            shape.Initalize();
            return shape;
        }

        /// <summary>
        /// Picks the girder builder by type. Every type other than Double_T and Trapezoid gets the
        /// rectangular outline. In every case the girder depth is heigth multiplied by heigthScale.
        /// </summary>
        public static SectionShape CreateGirder(GirderShapeDescriptor girderDescriptor, double heigth, 
            IEnumerable<EdgeCurve> upperBound, double u, double heigthScale,int girderIndex, string girderNamePattern)
        {
            switch (girderDescriptor.Type)
            {
                case GirderType.Double_T:
                    return CreateDoubleTGirder(girderDescriptor, heigth, upperBound, u, heigthScale, girderIndex,girderNamePattern);
                case GirderType.Trapezoid:
                    return CreateTrapezoidGirder(girderDescriptor, heigth, upperBound, u, heigthScale, girderIndex,girderNamePattern);
                default:
                    return CreateRectangularGirder(girderDescriptor, heigth, upperBound, u, heigthScale, girderIndex, girderNamePattern);
            }
        }

        /// <summary>
        /// Only the first sampled point's V is used, so the top flange is level even where the
        /// upper bound slopes. The top flange is UpperWidth wide and Thickness1 deep. The web is
        /// Thickness3 wide. The bottom flange is LowerWidth wide and Thickness2 deep. The total
        /// depth is measured down from the flange top. Example: u 5 and UpperWidth 1.2 put the
        /// flange ends at U 4.4 and 5.6.
        /// </summary>
        private static SectionShape CreateDoubleTGirder(GirderShapeDescriptor girderDescriptor, double heigth, 
            IEnumerable<EdgeCurve> upperbound, double u, double heigthScale, int girderindex, string girderNamePattern)
        {
            //first calc the upper part
            double halfUpperWidth = 0.5 * girderDescriptor.UpperWidth;

            IList<UV> up = upperbound.GetHaunchLine(u - halfUpperWidth, u + halfUpperWidth);

            UV middleup = new UV(u, up.First().V);
            UV deltaupleft = new UV(halfUpperWidth, 0);
            // left most point
            UV aup = middleup - deltaupleft;
            //right most
            UV bup = middleup + deltaupleft;

            UV a2up = new UV(aup.U, aup.V - girderDescriptor.Thickness1);
            UV b2up = new UV(bup.U, bup.V - girderDescriptor.Thickness1);

            double halfup = 0.5 * girderDescriptor.Thickness3;
            UV leftBottomInner = new UV(u-halfup,a2up.V);
            UV rightBottomInner = new UV(u+halfup,b2up.V);

            //down part
            double downHeigth = heigth * heigthScale;
            double halfDown = 0.5 * girderDescriptor.LowerWidth;

            UV aDown = new UV(u - halfDown, aup.V - downHeigth);
            UV bDown = new UV(u + halfDown, bup.V - downHeigth);

            UV leftUppperInner = new UV(aDown.U, aDown.V + girderDescriptor.Thickness2); // left upper point 1
            UV rightUppperInner = new UV(bDown.U, bDown.V + girderDescriptor.Thickness2); // right upper point 2

            UV leftBottomIn = new UV(u - halfup, leftUppperInner.V); // left upper point 2
            UV rightBottomIn = new UV(u + halfup, rightUppperInner.V); // right upper point 1

            SectionShape shape = new SectionShape();
            // The name here uses girderindex + 1, whereas the trapezoid and rectangular builders
            // pass girderindex itself.
            shape.Name = GetName(girderNamePattern, girderindex + 1);
            shape.Category = SectionShapeCategory.Girder;
            shape.Number = girderindex;
            shape.Points.Add(aup);
            shape.Points.Add(bup);
            shape.Points.Add(b2up);
            shape.Points.Add(rightBottomInner);
            shape.Points.Add(rightBottomIn);
            shape.Points.Add(rightUppperInner);
            shape.Points.Add(bDown);
            shape.Points.Add(aDown);
            shape.Points.Add(leftUppperInner);
            shape.Points.Add(leftBottomIn);
            shape.Points.Add(leftBottomInner);
            shape.Points.Add(a2up);

            shape.LowerBoundIndexes.Add(shape.Points.Count - 6);
            shape.Initalize();

            return shape;
        }

        /// <summary>
        /// The top follows the sampled upper bound. The bottom is LowerWidth wide and centred on u,
        /// and each bottom corner sits the girder depth below its own top end, so a sloped top
        /// gives a sloped bottom.
        /// </summary>
        private static SectionShape CreateTrapezoidGirder(GirderShapeDescriptor girderDescriptor, double heigth, 
            IEnumerable<EdgeCurve> upperbound, double u, double heigthScale, int girderindex, string girderNamePattern)
        {
            //first calc the upper part
            double halfUpperWidth = 0.5 * girderDescriptor.UpperWidth;
            double halfLowerWidth = 0.5 * girderDescriptor.LowerWidth;

            IList<UV> up = upperbound.GetHaunchLine(u - halfUpperWidth, u + halfUpperWidth);

            UV aup = up.First();
            UV bup = up.Last();

            //down part
            double downHeigth = heigth * heigthScale;

            UV aDown = new UV(u - halfLowerWidth, aup.V - downHeigth);
            UV bDown = new UV(u + halfLowerWidth, bup.V - downHeigth);

            SectionShape shape = new SectionShape();
            shape.Name = GetName(girderNamePattern, girderindex);
            shape.Category = SectionShapeCategory.Girder;
            shape.Number = girderindex;
            shape.Points.AddRange(up);
            shape.Points.Add(bDown);
            shape.Points.Add(aDown);
            shape.LowerBoundIndexes.Add(shape.Points.Count - 2);
            shape.Initalize();

            return shape;
        }

        /// <summary>
        /// The bottom corners sit directly below the sampled top ends at the girder depth.
        /// LowerWidth is not read.
        /// </summary>
        private static SectionShape CreateRectangularGirder(GirderShapeDescriptor girderDescriptor, double heigth, 
            IEnumerable<EdgeCurve> upperbound, double u, double heigthScale, int girderindex, string girderNamePattern)
        {
            //first calc the upper part
            double halfUpperWidth = 0.5 * girderDescriptor.UpperWidth;

            IList<UV> up = upperbound.GetHaunchLine(u - halfUpperWidth, u + halfUpperWidth);

            UV aup = up.First();
            UV bup = up.Last();

            //down part
            double downHeigth = heigth * heigthScale;

            UV aDown = new UV(aup.U, aup.V - downHeigth);
            UV bDown = new UV(bup.U, bup.V - downHeigth);

            SectionShape shape = new SectionShape();
            shape.Name = GetName(girderNamePattern,  girderindex);
            shape.Category = SectionShapeCategory.Girder;
            shape.Number = girderindex;
            shape.Points.AddRange(up);
            shape.Points.Add(bDown);
            shape.Points.Add(aDown);
            shape.LowerBoundIndexes.Add(shape.Points.Count - 2);
            shape.Initalize();

            return shape;
        }

        /// <summary>
        /// A pattern holding {0} is formatted with the index; any other pattern gets the index
        /// appended after a space. Example: index 3 turns "G{0}" into "G3" and "Girder" into
        /// "Girder 3".
        /// </summary>
        static string GetName(string pattern, int index)
        {
            if(pattern.Contains("{0}"))
            {
                return string.Format(pattern, index);
            }
            return string.Format("{0} {1}",pattern,index);
        }

        internal static SectionShape CreateLeftBarrier(BarrierDescriptor barrierDecriptor, RoadSectionCore core, IEnumerable<EdgeCurve> basement)
        {
            SectionShape shape = new SectionShape();
            shape.Name = "LeftBarrier";
            shape.Category = SectionShapeCategory.LeftBarrier;

            // The barrier base lies OffsetHorizontal further toward negative U than the core's
            // left end.
            double left = core.Left.U - barrierDecriptor.OffsetHorizontal;

            // The base point is taken on the straight chord from GetPointOnCurve(0) to the start
            // of the first curve. When that chord has no point at the requested U, null is
            // returned and no barrier is built.
            LinearEdge line = new LinearEdge(basement.GetPointOnCurve(0), basement.First().Start);
            UV basePoint = line.GetPointBaseOnU(left);
            if (basePoint == null)
            {
                return null;
            }
            FillBarierShape(shape, barrierDecriptor, basePoint, core.Left.Normalize());

            return shape;
        }

        internal static SectionShape CreateRightBarrier(BarrierDescriptor barrierDecriptor, RoadSectionCore core, IEnumerable<EdgeCurve> basement)
        {
            SectionShape shape = new SectionShape();
            shape.Name = "RightBarrier";
            shape.Category = SectionShapeCategory.RightBarrier;

            // This mirrors CreateLeftBarrier: the offset is added, and the chord runs to the end
            // of the last curve.
            double right = core.Right.U + barrierDecriptor.OffsetHorizontal;

            LinearEdge line = new LinearEdge(basement.GetPointOnCurve(0), basement.Last().End);

            UV basePoint = line.GetPointBaseOnU(right);
            if (basePoint == null)
            {
                return null;
            }
            FillBarierShape(shape, barrierDecriptor, basePoint, core.Right.Normalize());

            return shape;
        }

        /// <summary>
        /// Picks the barrier profile by shape type. Any shape not listed gets the bridge railing
        /// outline.
        /// </summary>
        internal static void FillBarierShape(SectionShape shape, BarrierDescriptor desc, UV startPoint, UV direction)
        {
            switch (desc.ShapeType)
            {
                case BarrierShape.Parapet:
                    CreateParapetBarrier(shape, desc, startPoint, direction);
                    break;
                case BarrierShape.F_Shape:
                    CreateFShapeBarrier(shape, desc, startPoint, direction);
                    break;
                case BarrierShape.NewJersey:
                    CreateNewJerseyBarrier(shape, desc, startPoint, direction);
                    break;
                default:
                    CreateBridgeRailingBarrier(shape, desc, startPoint, direction);
                    break;
            }
        }

        internal static void CreateFShapeBarrier(SectionShape shape, BarrierDescriptor desc, UV startPoint, UV direction)
        {
            UV normalLeft = new UV(1, 0);
            UV normalUp = new UV(0, 1);
            // A Vertical barrier uses a horizontal outward axis with V as up. Otherwise the
            // outward axis follows the slope of direction, and up is its quarter-turn rotation
            // chosen so that its V component is never negative. Example: direction (-1, 0) gives
            // normalUp (0, 1). If direction.U is 0, Normalize leaves the vertical-case outward
            // axis at zero.
            if (desc.Type == BarrierType.Vertical)
            {
                normalLeft = new UV(direction.U, 0).Normalize();
                normalUp = UV.BasisV;
            }
            else
            {
                normalLeft = direction.Normalize();
                if (normalLeft.U > 0d)
                {
                    normalUp = new UV(-normalLeft.V, normalLeft.U);
                }
                else
                {
                    normalUp = new UV(normalLeft.V, -normalLeft.U);
                }
            }

            UV basePoint = startPoint;
            UV a = basePoint + normalUp * desc.H1;
            UV b = a + normalUp * desc.H2 + normalLeft * desc.W1;
            UV c = basePoint + normalLeft * (desc.W1 + desc.W2) + normalUp * desc.Height ;
            UV d = basePoint + normalUp * desc.Height + normalLeft * desc.Width;
            UV e = d - normalUp * desc.H4;
            UV f = e - normalUp * desc.H3 - normalLeft * desc.W3;
            // The inner bottom corner is placed on the line through basePoint along direction,
            // Width - W3 out horizontally, with its rise taken from the direction's slope.
            // Example: direction (-2, -0.04), Width 0.5 and W3 0.1 give lowerWidth -0.4 and
            // lowerHeight -0.008.
            double lowerWidth = Math.Sign(direction.U) * (desc.Width - desc.W3);
            double lowerHeight = direction.GetDeltaV(lowerWidth);
            UV lowerpoint = new UV(lowerWidth, lowerHeight) + basePoint;

            // The outline runs base, bottom inner corner, then back up the outer face f, e, d, c,
            // b, a toward the base.
            shape.Points.Add(basePoint);
            shape.Points.Add(lowerpoint);
            shape.Points.Add(f);
            shape.Points.Add(e);
            shape.Points.Add(d);
            shape.Points.Add(c);
            shape.Points.Add(b);
            shape.Points.Add(a);

            shape.Initalize();
        }

        internal static void CreateBridgeRailingBarrier(SectionShape shape, BarrierDescriptor desc, UV startPoint, UV direction)
        {
            UV normalLeft = new UV(1, 0);
            UV normalUp = new UV(0, 1);
            if (desc.Type == BarrierType.Vertical)
            {
                normalLeft = new UV(direction.U, 0).Normalize();
                normalUp = UV.BasisV;
            }
            else
            {
                normalLeft = direction.Normalize();
                if (normalLeft.U > 0d)
                {
                    normalUp = new UV(-normalLeft.V, normalLeft.U);
                }
                else
                {
                    normalUp = new UV(normalLeft.V, -normalLeft.U);
                }
            }

            UV basePoint = startPoint;
            // The profile is a block Height tall and Width out from the base in the local frame.
            // Its fourth corner lies on the base line along direction, Width out horizontally,
            // rather than being reached through normalLeft.
            UV a = basePoint + normalUp * desc.Height;
            UV b = a + normalLeft * desc.Width;
            double lowerWidth = Math.Sign(direction.U) * desc.Width;
            double lowerHeight = direction.GetDeltaV(lowerWidth);
            UV lowerpoint =  new UV(lowerWidth,lowerHeight) + basePoint;

            shape.Points.Add(basePoint);
            shape.Points.Add(a);
            shape.Points.Add(b);
            shape.Points.Add(lowerpoint);

            shape.Initalize();
        }

        internal static void CreateNewJerseyBarrier(SectionShape shape, BarrierDescriptor desc, UV startPoint, UV direction)
        {
            UV normalLeft = new UV(1, 0);
            UV normalUp = new UV(0, 1);
            if (desc.Type == BarrierType.Vertical)
            {
                normalLeft = new UV(direction.U, 0).Normalize();
                normalUp = UV.BasisV;
            }
            else
            {
                normalLeft = direction.Normalize();
                if (normalLeft.U > 0d)
                {
                    normalUp = new UV(-normalLeft.V, normalLeft.U);
                }
                else
                {
                    normalUp = new UV(normalLeft.V, -normalLeft.U);
                }
            }

            UV basePoint = startPoint;
            // The points climb H1 and then H2 while moving out W1. The top is reached through c
            // and d, and the profile runs back out to the full Width at e and f. The base corner
            // lies on the base line at the full Width.
            UV a = basePoint + normalUp * desc.H1;
            UV b = a + normalUp * desc.H2 + normalLeft * desc.W1;
            UV c = basePoint + normalLeft * (desc.W1 + desc.W2) + normalUp *(desc.Height-desc.H3);
            UV d = basePoint + normalLeft * (desc.W1 + desc.W2+desc.W3)+normalUp * desc.Height;
            UV e = basePoint + normalUp * desc.Height + normalLeft * (desc.Width-desc.W3);
            UV f = basePoint + normalUp * (desc.Height - desc.H4) + normalLeft * desc.Width;
            double lowerWidth = Math.Sign(direction.U) * desc.Width;
            double lowerHeight = direction.GetDeltaV(lowerWidth);
            UV lowerpoint = new UV(lowerWidth, lowerHeight) + basePoint;

            shape.Points.Add(basePoint);
            shape.Points.Add(a);
            shape.Points.Add(b);
            shape.Points.Add(c);
            shape.Points.Add(d);
            shape.Points.Add(e);
            shape.Points.Add(f);
            shape.Points.Add(lowerpoint);

            shape.Initalize();
        }

        internal static void CreateParapetBarrier(SectionShape shape, BarrierDescriptor desc, UV startPoint, UV direction)
        {
            UV normalLeft=new UV(1,0);
            UV normalUp = new UV(0, 1);
            if(desc.Type == BarrierType.Vertical)
            {
                normalLeft = new UV(direction.U, 0).Normalize();
                normalUp = UV.BasisV;
            }
            else
            {
                normalLeft = direction.Normalize();
                if(normalLeft.U>0d)
                {
                    normalUp = new UV(-normalLeft.V, normalLeft.U);
                }
                else
                {
                    normalUp = new UV(normalLeft.V, -normalLeft.U);
                }
            }

            UV basePoint = startPoint;
            // a and b are the top corners. The outer face drops H2 to c and then a further H1
            // while stepping W1 back to d, and the base corner lies on the base line at Width -
            // W1.
            UV a = basePoint + normalUp * desc.Height;
            UV b = basePoint + normalUp * desc.Height +normalLeft*desc.Width;
            UV c = basePoint + normalUp * (desc.Height-desc.H2) + normalLeft * desc.Width;
            UV d = basePoint + normalUp * (desc.Height - desc.H2 - desc.H1) + normalLeft * (desc.Width-desc.W1);

            double lowerWidth = Math.Sign(direction.U) * (desc.Width - desc.W1);
            double lowerHeight = direction.GetDeltaV(lowerWidth);
            UV lowerpoint = new UV(lowerWidth, lowerHeight) + basePoint;

            shape.Points.Add(basePoint);
            shape.Points.Add(a);
            shape.Points.Add(b);
            shape.Points.Add(c);
            shape.Points.Add(d);
            shape.Points.Add(lowerpoint);
            shape.Initalize();
        }

        /// <summary>
        /// A rectangle from -LeftWidth to RightWidth, with its top at VerticalOffset and Height
        /// deep. It has no name or category and is not initialised.
        /// </summary>
        internal static SectionShape SectionCubeTemplate(SolidDescriptor solid)
        {
            var shape = new SectionShape();
            UV lefttop = new UV(-solid.LeftWidth, solid.VerticalOffset);
            UV righttop = new UV(solid.RightWidth, solid.VerticalOffset);
            UV down = new UV(0, -solid.Height);

            UV leftbottom = lefttop + down;
            UV rightbottom = righttop + down;
            shape.Points.Add(lefttop);
            shape.Points.Add(righttop);
            shape.Points.Add(rightbottom);
            shape.Points.Add(leftbottom);
            return shape;
        }

        internal static SectionShape SectionTrapezoidalTemplate(PierSolidDescriptor solid)
        {
            var shape = new SectionShape();
            UV lefttop = new UV(-solid.LeftWidth, solid.VerticalOffset);
            UV righttop = new UV(solid.RightWidth, solid.VerticalOffset);
            UV down = new UV(0, -solid.Height);
            UV leftbottom = lefttop + down;
            UV rightbottom = righttop + down;
            // The trapezoid hangs TrapezoidHeight below the rectangle and narrows to
            // LowerHalfWidth each side. Example: VerticalOffset 0, Height 1 and TrapezoidHeight
            // 0.5 put innerLeft and innerRight at V -1.5.
            double bottomVisible = solid.VerticalOffset - solid.Height - solid.TrapezoidHeight;
            UV innerLeft = new UV(-solid.LowerHalfWidth, bottomVisible);
            UV innerRight = new UV(solid.LowerHalfWidth, bottomVisible);
            shape.Points.Add(lefttop);
            shape.Points.Add(righttop);
            shape.Points.Add(rightbottom);
            shape.Points.Add(innerRight);
            shape.Points.Add(innerLeft);
            shape.Points.Add(leftbottom);

            return shape;
        }

        internal static SectionShape BearingTemplate(SolidDescriptor solid, UV midPoint)
        {
            var shape = new SectionShape();
            // Unlike SectionCubeTemplate, the top here lies VerticalOffset below midPoint.
            // Example: midPoint (2, 5), VerticalOffset 0.1 and LeftWidth 0.3 give lefttop (1.7,
            // 4.9).
            UV lefttop = midPoint + new UV(-solid.LeftWidth, -solid.VerticalOffset);
            UV righttop = midPoint + new UV(solid.RightWidth, -solid.VerticalOffset);
            UV down = new UV(0, -solid.Height);

            UV leftbottom = lefttop + down;
            UV rightbottom = righttop + down;
            shape.Points.Add(lefttop);
            shape.Points.Add(righttop);
            shape.Points.Add(rightbottom);
            shape.Points.Add(leftbottom);
            return shape;
        }

        /// <summary>
        /// The road's lower-bound chain becomes a point list: the first segment's start, then each
        /// segment's end. Points at -range and +range are then added at the heights of the chain's
        /// last and first points. Both ends are capped 0.1 above the highest of their global Z
        /// values and upperLevel. The result is an open polyline: top at +range, +range, chain,
        /// -range, top at -range.
        /// </summary>
        public static List<XYZ> CreateUpperAbutmentCutting(SuperStructureDescriptor desk, RoadSection section, double range,
            double upperLevel)
        {
            List<XYZ> sectionPoints = new List<XYZ>();
            SectionShape shape = CreateRoad(desk.Road, section.Core);
            var points = shape.LowerBouds.Select(e => e.End).ToList();
            points.Insert(0, shape.LowerBouds.First().Start);
            double height1 = points.First().V;
            double height2 = points.Last().V;
            UV p1 = new UV(-range, height2);
            UV p2 = new UV(range, height1);
            double level = Math.Max(Math.Max(section.GetGlobalPoint(p2).Z,section.GetGlobalPoint(p1).Z),upperLevel);
            level += 0.1;
            XYZ upper = section.GetGlobalPoint(p2);
            upper.Z = level;
            sectionPoints.Add(upper);
            sectionPoints.Add(section.GetGlobalPoint(p2));
            points.ForEach(p => sectionPoints.Add(section.GetGlobalPoint(p)));
            sectionPoints.Add(section.GetGlobalPoint(p1));
            upper = section.GetGlobalPoint(p1);
            upper.Z = level;
            sectionPoints.Add(upper);
            return sectionPoints;
        }

        /// <summary>
        /// The U extents are widened by vericalOffset and the V extents by horizontalOffset. The
        /// corners are returned top-left, top-right, bottom-right, bottom-left. An empty Points
        /// list makes Max throw InvalidOperationException.
        /// </summary>
        public static List<XYZ> GetSectionBoundingBox(this SectionShape shape, RoadSection section, 
            double horizontalOffset = 0, double vericalOffset = 0)
        {
            double maxX = shape.Points.Max(p => p.U)+vericalOffset;
            double minX = shape.Points.Min(p => p.U) - vericalOffset;
            double maxY = shape.Points.Max(p => p.V) + horizontalOffset;
            double minY = shape.Points.Min(p => p.V) - horizontalOffset;
          
            return new List<XYZ>()
            {
                section.GetGlobalPoint(new UV(minX, maxY)),
                section.GetGlobalPoint(new UV(maxX, maxY)),
                section.GetGlobalPoint(new UV(maxX, minY)),
                section.GetGlobalPoint(new UV(minX, minY))
            };
        }
    }
}
