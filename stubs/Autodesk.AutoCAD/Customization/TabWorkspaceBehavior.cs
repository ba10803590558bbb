// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): how a tab joins the workspaces.
namespace Autodesk.AutoCAD.Customization
{
    public enum TabWorkspaceBehavior
    {
        Add
    }
}
