// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a workspace's reference to a tab of a menu group (by group name and tab id).
namespace Autodesk.AutoCAD.Customization
{
    public partial class WSRibbonTabSourceReference : CustomizationElement
    {
        public WSRibbonTabSourceReference()
        {
        }

        public string MenuGroup { get; set; }
        public string TabId { get; set; }
    }
}
