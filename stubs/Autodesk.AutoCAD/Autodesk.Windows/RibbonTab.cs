// Stand-in for the host's ribbon controls (Autodesk.Windows), without a renderer: a tab and its panels.
using System.Collections.Generic;

namespace Autodesk.Windows
{
    public partial class RibbonTab
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public List<RibbonPanel> Panels { get; } = new List<RibbonPanel>();
    }
}
