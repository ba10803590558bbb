// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the workspaces of a menu file.
namespace Autodesk.AutoCAD.Customization
{
    public partial class WorkspaceCollection : System.Collections.Generic.List<Workspace>
    {
    }
}
