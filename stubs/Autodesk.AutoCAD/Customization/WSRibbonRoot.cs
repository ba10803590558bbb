// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the ribbon of a workspace: references to tabs.
namespace Autodesk.AutoCAD.Customization
{
    public partial class WSRibbonRoot : CustomizationElement
    {
        public WSRibbonRoot(Workspace parent)
            : base(parent)
        {
            WorkspaceTabs = new WSRibbonTabSourceReferenceCollection();
        }

        public WSRibbonTabSourceReferenceCollection WorkspaceTabs { get; private set; }
    }
}
