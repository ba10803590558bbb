using REX.Bridges.Common.Collections;
using System.Drawing;

namespace REX.Bridges.Common.Bridge.Interfaces
{
    /// <summary>
    /// Bearings held as groups; this overload takes a group.
    /// </summary>
    public interface IBridgeWithBearings2
    {
        /// <summary>
        /// Gets the bearings of the bridge.
        /// </summary>
        BElements<BBearingGroup> BearingGroups { get; }
        
        /// <summary>
        /// Returns the category image for a bearing group.
        /// </summary>
        Image GetBearingsCategoryImage(BBearingGroup bearings);
    }
}
