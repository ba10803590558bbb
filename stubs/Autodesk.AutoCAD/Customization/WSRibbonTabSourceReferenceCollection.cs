// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the tab references of a workspace.
namespace Autodesk.AutoCAD.Customization
{
    public partial class WSRibbonTabSourceReferenceCollection : System.Collections.Generic.List<WSRibbonTabSourceReference>
    {
    }
}
