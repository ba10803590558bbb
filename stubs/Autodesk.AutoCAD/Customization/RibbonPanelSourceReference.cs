// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a tab's reference to a ribbon panel by its id.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonPanelSourceReference : CustomizationElement
    {
        public RibbonPanelSourceReference(RibbonTabSource parent)
            : base(parent)
        {
        }

        public string PanelId { get; set; }
    }
}
