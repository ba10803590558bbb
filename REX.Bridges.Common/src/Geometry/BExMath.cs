/*
 * Extension helpers that pick the largest or smallest of a value and a set of others using
 * Comparer<T>.Default, and that convert between radians and degrees.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace REX.Bridges.Common.Geometry
{
    public static class BExMath
    {
        /// <summary>
        /// Folds from item: a later element replaces the current pick only when strictly greater,
        /// so ties keep the earlier value and an empty set returns item. For example, 3.Max(5, 2)
        /// gives 5.
        /// </summary>
        public static T Max<T>(this T item, IEnumerable<T> items) where T : IComparable
        {
            var test = item;

            var comparer = Comparer<T>.Default;
            foreach (var otherItem in items)
            {
                if (comparer.Compare(test, otherItem) < 0)
                {
                    test = otherItem;
                }
            }

            return test;
        }

        public static T Max<T>(this T item, params T[] items) where T : IComparable
        {
            // The cast routes the call to the IEnumerable overload; passing the array alone would
            // select this overload again.
            return item.Max((IEnumerable<T>)items);
        }

        public static T Min<T>(this T item, IEnumerable<T> items) where T : IComparable
        {
            var test = item;

            var comparer = Comparer<T>.Default;
            foreach (var otherItem in items)
            {
                if (comparer.Compare(test, otherItem) > 0)
                {
                    test = otherItem;
                }
            }

            return test;
        }

        public static T Min<T>(this T item, params T[] items) where T : IComparable
        {
            return item.Min((IEnumerable<T>)items);
        }

        public static double RadiansToDeg(this double radians)
        {
            // Example: Math.PI gives 180.
            return radians * 180 / Math.PI;
        }

        public static double DegToRadians(this double deg)
        {
            return deg * Math.PI / 180;
        }
    }
}
