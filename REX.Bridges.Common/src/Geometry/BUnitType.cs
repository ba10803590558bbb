/*
 * Provides a fixed set of shared unit kinds: length, angle, station, percent, text, number and
 * slope. Each one is a static readonly instance that passes a single unit interface type to the
 * BType<IBUnit> base.
 */
using System;
using REX.Bridges.Common.Utilities;

namespace REX.Bridges.Common.Geometry
{
    public class BUnitType : BType<IBUnit>
    {
        /// <summary>
        /// Length
        /// </summary>
        public static readonly BUnitType Length = new BUnitType(typeof(IBLength));

        /// <summary>
        /// Angle
        /// </summary>
        public static readonly BUnitType Angle = new BUnitType(typeof(IBAngle));

        /// <summary>
        /// Station
        /// </summary>
        public static readonly BUnitType Station = new BUnitType(typeof(IBStation));

        /// <summary>
        /// Percent
        /// </summary>
        public static readonly BUnitType Percent = new BUnitType(typeof(IBPercent));

        /// <summary>
        /// Text
        /// </summary>
        public static readonly BUnitType Text = new BUnitType(typeof(IBText));

        /// <summary>
        /// Number
        /// </summary>
        public static readonly BUnitType Number = new BUnitType(typeof(IBNumber));

        /// <summary>
        /// Slope
        /// </summary>
        public static readonly BUnitType Slope = new BUnitType(typeof(IBSlope));

        /// <summary>
        /// Protected, so instances come only from this class or a derived one, such as the seven
        /// shared fields above.
        /// </summary>
        protected BUnitType(Type type) : base(type) { }
    }
}
