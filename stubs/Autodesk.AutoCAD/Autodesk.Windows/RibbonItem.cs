// Stand-in for the host's ribbon controls (Autodesk.Windows), without a renderer: the base of a panel's items.
namespace Autodesk.Windows
{
    public partial class RibbonItem
    {
    }
}
