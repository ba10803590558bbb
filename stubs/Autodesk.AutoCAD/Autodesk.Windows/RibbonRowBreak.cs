// Stand-in for the host's ribbon controls (Autodesk.Windows), without a renderer: the break between a panel's shown and folded-out rows.
namespace Autodesk.Windows
{
    public partial class RibbonRowBreak : RibbonItem
    {
    }
}
