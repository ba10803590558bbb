/*
 * Extension helpers: a damped Newton iteration for the root of a cubic spline, which BentSection
 * uses to find where a section line crosses a feature line; lookups over sequences of edge curves
 * by U value or direction; and summaries over road section lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.Interpolation;

namespace BrinoZa.Core
{
    public static class ExtensionFunctions
    {
        /// <summary>
        /// Apply Newton-Raphson algorithm starting from measure until root is found with certain precision.
        /// </summary>
        /// <param name="method"></param>
        /// <param name="measure">the start from where to apple the algorithm</param>
        /// <param name="precision"></param>
        /// <returns></returns>
        internal static double FindRootAt(this CubicSpline method, double measure, double precision = 0.001)
        {
            double f, fd, heigherPoint;
            double r0 = measure;
            double slidingPlace = measure;
            // Each step is a tenth of the full Newton step f/f', e.g. f=2 and f'=1 at 10 move to
            // 9.8. The loop stops on step size, not on the value of f.
            do
            {
                f = method.Interpolate(slidingPlace);
                fd = method.Differentiate(slidingPlace);
                var devPart = f / fd;
                devPart *= 0.1; 
                r0 = slidingPlace - devPart;
                heigherPoint = Math.Abs(slidingPlace - r0);
                slidingPlace = r0;
            } while (heigherPoint > precision);

            return slidingPlace;
        }

        /// <summary>
        /// Returns the first non-null hit in sequence order, or null when the sequence is empty or
        /// no curve hits.
        /// </summary>
        internal static UV GetPointOnCurve(this IEnumerable<EdgeCurve> curves, UV point, UV direction)
        {
            UV result;
            foreach (var c in curves)
            {
                result = c.GetPointInDirection(point, direction);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Same first-hit search, matching by U instead of by point and direction.
        /// </summary>
        internal static UV GetPointOnCurve(this IEnumerable<EdgeCurve> curves, double u)
        {
            UV result;
            foreach (var c in curves)
            {
                result = c.GetPointBaseOnU(u, true);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }

        internal static EdgeCurve GetClosestCurve(this IEnumerable<EdgeCurve> curves, double u)
        {
            // Ranks curves by the nearer of their two end U values; on ties the earlier curve wins
            // because OrderBy is stable, and an empty sequence throws from First.
            return curves.Select(c => new { Curve = c, Distance = Math.Min(Math.Abs(c.Start.U - u), Math.Abs(c.End.U - u)) }).OrderBy(h => h.Distance).First().Curve;
        }

        internal static IList<UV> GetHaunchLine(this IEnumerable<EdgeCurve> curves, double leftOffset, double rightOffset)
        {
            // The first curve's DUSignum sets the walk direction; when false the curves are walked
            // in reverse and each passed curve contributes Start instead of End.
            bool add = curves.First().DUSignum;
            List<UV> result = new List<UV>();
            UV start = null;
            UV end = null;
            foreach (var c in add ? curves : curves.Reverse())
            {
                // Once start is found, each later curve without the right offset adds its far end,
                // so the line follows the curve corners until rightOffset is reached.
                if (start == null)
                {
                    start = c.GetPointBaseOnU(leftOffset, true);
                    if (start != null)
                    {
                        result.Add(start);
                    }
                }
                // End is also tested on the curve where start was found, so both offsets on one
                // curve give just [start, end]; an end hit before any start gives a one-point
                // result.
                end = c.GetPointBaseOnU(rightOffset, true);
                if (end != null)
                {
                    result.Add(end);
                    break;
                }
                if (start != null)
                {
                    result.Add(add ? c.End : c.Start);
                }
            }
            return result;
        }

        public static IEnumerable<string> ShapeNames(this IEnumerable<RoadSection> sections)
        {
            // Distinct shape names over all shapes of all sections.
            return sections.SelectMany(s => s.Shapes).Select(d => d.Name).Distinct();
        }

        public static XYZ GetMiddlePoint(this IEnumerable<RoadSection> sections)
        {
            // Midpoint of the first and last base points only, not an average; a single section
            // gives its own base point.
            return (sections.First().BasePoint + sections.Last().BasePoint) * 0.5;
        }
    }
}
