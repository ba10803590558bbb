using Autodesk.REX.Framework;

namespace REX.Bridges.Common.Extension
{
    /// <summary>
    /// The bridge extensions' settings: debug mode, joining of the mass geometry, and the sizes
    /// the host factories use to build the road and the bridge.
    /// </summary>
    public class BExtensionSettings : REXExtensionSettings
    {
        public BExtensionSettings(BExtension extension)
            : base(extension)
        {
            JoinGeometry = true;
            RoadHeight = 0.1;
            BridgeSegment = 4;
            RoadSegment = 4;
        }

        /// <summary>
        /// Debug mode: keeps debug entries in the errors and shows the debug menus.
        /// </summary>
        public virtual bool Debug { get; set; }

        /// <summary>
        /// Whether the lofts and end extrusions of a mass element are combined into one solid.
        /// </summary>
        public virtual bool JoinGeometry { get; set; }

        /// <summary>
        /// Thickness of the road body built in the BIM host.
        /// </summary>
        public virtual double RoadHeight { get; set; }

        /// <summary>
        /// Length of the segments the bridge is divided into.
        /// </summary>
        public virtual double BridgeSegment { get; set; }

        /// <summary>
        /// Length of the segments the road is divided into.
        /// </summary>
        public virtual double RoadSegment { get; set; }

        /// <summary>
        /// Distance of the cross section placed before an element that has no neighbour there;
        /// 0 derives it from the cross section's width.
        /// </summary>
        public virtual double CrossSectionBefore_Distance { get; set; }

        /// <summary>
        /// Distance of the cross section placed after an element that has no neighbour there;
        /// 0 derives it from the cross section's width.
        /// </summary>
        public virtual double CrossSectionAfter_Distance { get; set; }
    }
}
