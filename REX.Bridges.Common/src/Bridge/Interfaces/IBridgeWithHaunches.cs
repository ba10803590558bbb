using REX.Bridges.Common.Collections;

namespace REX.Bridges.Common.Bridge.Interfaces
{
    /// <summary>
    /// Only exposes the collection, with no image.
    /// </summary>
    public interface IBridgeWithHaunches
    {
        /// <summary>
        /// Gets the haunchsets of the bridge.
        /// </summary>
        BElements<BHaunchSet> HaunchSets { get; }
    }
}
