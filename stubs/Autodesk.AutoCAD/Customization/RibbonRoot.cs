// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the ribbon of a menu group: tabs and panels.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonRoot : CustomizationElement
    {
        public RibbonRoot(MenuGroup parent)
            : base(parent)
        {
            RibbonTabSources = new RibbonTabSourceCollection();
            RibbonPanelSources = new RibbonPanelSourceCollection();
        }

        public RibbonTabSourceCollection RibbonTabSources { get; private set; }

        public RibbonPanelSourceCollection RibbonPanelSources { get; private set; }
    }
}
