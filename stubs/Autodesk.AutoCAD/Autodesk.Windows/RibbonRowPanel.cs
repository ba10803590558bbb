// Stand-in for the host's ribbon controls (Autodesk.Windows), without a renderer: a panel of rows.
namespace Autodesk.Windows
{
    public partial class RibbonRowPanel : RibbonItem
    {
    }
}
