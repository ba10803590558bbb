// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the break between a panel's shown and folded-out rows.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonPanelBreak : RibbonItem
    {
        public RibbonPanelBreak(CustomizationElement parent)
            : base(parent)
        {
        }
    }
}
