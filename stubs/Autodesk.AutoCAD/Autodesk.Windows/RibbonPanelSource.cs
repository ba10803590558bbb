// Stand-in for the host's ribbon controls (Autodesk.Windows), without a renderer: the items of a panel.
using System.Collections.Generic;

namespace Autodesk.Windows
{
    public partial class RibbonPanelSource
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public List<RibbonItem> Items { get; } = new List<RibbonItem>();
    }
}
