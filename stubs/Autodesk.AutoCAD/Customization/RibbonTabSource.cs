// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a ribbon tab: the panels it shows are references in Items.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonTabSource : CustomizationElement
    {
        public RibbonTabSource(RibbonRoot parent)
            : base(parent)
        {
            Items = new RibbonPanelSourceReferenceCollection();
        }

        public string Id { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public ContextualTabDisplayType DisplayType { get; set; }
        public TabWorkspaceBehavior WorkspaceBehavior { get; set; }

        public RibbonPanelSourceReferenceCollection Items { get; private set; }
    }
}
