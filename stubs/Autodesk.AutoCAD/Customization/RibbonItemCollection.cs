// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the items of a panel, row, row panel or split button.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonItemCollection : System.Collections.Generic.List<RibbonItem>
    {
    }
}
