// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the panel references of a ribbon tab.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonPanelSourceReferenceCollection : System.Collections.Generic.List<RibbonPanelSourceReference>
    {
    }
}
