// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a workspace: the ribbon tabs it shows.
namespace Autodesk.AutoCAD.Customization
{
    public partial class Workspace : CustomizationElement
    {
        public Workspace(CustomizationSection parent)
            : base(parent)
        {
            WorkspaceRibbonRoot = new WSRibbonRoot(this);
        }

        public string Name { get; set; }
        public bool DefaultWorkspace { get; set; }

        public WSRibbonRoot WorkspaceRibbonRoot { get; private set; }
    }
}
