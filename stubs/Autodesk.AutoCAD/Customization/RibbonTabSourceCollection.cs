// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the ribbon tabs of a menu group.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonTabSourceCollection : System.Collections.Generic.List<RibbonTabSource>
    {
    }
}
