using REX.Bridges.Common.Collections;
using System.Drawing;

namespace REX.Bridges.Common.Bridge.Interfaces
{
    /// <summary>
    /// Girders are reached through sets, set views and type views, and there is one image overload
    /// per view kind.
    /// </summary>
    public interface IBridgeWithGirders
    {
        /// <summary>
        /// Gets the girders of the bridge.
        /// </summary>
        BElements<BGirderSet> GirderGroups { get; }

        /// <summary>
        /// Image for a girder set view.
        /// </summary>
        Image GetGirdersCategoryImage(BGirderSetViewNEW girderSetView);

        /// <summary>
        /// Gets the girders of the bridge.
        /// </summary>
        BElements<BGirderSetViewNEW> GirderSetViews { get; }

        /// <summary>
        /// Image for a girder type view.
        /// </summary>
        Image GetGirdersCategoryImage(BGirdersTypeViewNEW girdersTypeView);

        /// <summary>
        /// Gets the girders of the bridge.
        /// </summary>
        BElements<BGirdersTypeViewNEW> GirderTypeViews { get; }
    }
}
