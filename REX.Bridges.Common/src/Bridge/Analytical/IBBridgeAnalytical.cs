using System.Collections.Generic;
using REX.Bridges.Common.Geometry;

namespace REX.Bridges.Common.Bridge.Analytical
{
    /// <summary>
    /// The analytical view of a whole bridge.
    /// </summary>
    public interface IBBridgeAnalytical
    {
        /// <summary>
        /// Lists the cross-sections at which analytical models are taken.
        /// </summary>
        IList<BCrossSection> GetAnalyticalCrossSections();

        /// <summary>
        /// Return all elements related to the cross-section
        /// (including all sets at all sides)
        /// </summary>
        /// <param name="crossSection"></param>
        IList<BElement> GetElements(BCrossSection crossSection);

        /// <summary>
        /// Returns all elements related to the station and the skew angle
        /// (including all sets at all sides)
        /// </summary>
        /// <param name="station"></param>
        /// <param name="skewAngle"></param>
        IList<BElement> GetElements(double station, double skewAngle);
    }
}
