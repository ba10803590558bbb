// Stand-in for the host's ribbon controls (Autodesk.Windows), without a renderer: a panel shown from its source.
namespace Autodesk.Windows
{
    public partial class RibbonPanel
    {
        public RibbonPanelSource Source { get; set; }
    }
}
