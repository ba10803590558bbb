// Stand-in for the host's ribbon controls (Autodesk.Windows), without a renderer: the ribbon and its tabs.
using System.Collections.Generic;

namespace Autodesk.Windows
{
    public partial class RibbonControl
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab>();
    }
}
