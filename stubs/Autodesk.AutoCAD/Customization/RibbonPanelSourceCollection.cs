// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the ribbon panels of a menu group.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonPanelSourceCollection : System.Collections.Generic.List<RibbonPanelSource>
    {
    }
}
