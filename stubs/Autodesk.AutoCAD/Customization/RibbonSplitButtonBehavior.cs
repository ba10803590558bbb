// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): what a split button shows after a pick.
namespace Autodesk.AutoCAD.Customization
{
    public enum RibbonSplitButtonBehavior
    {
        DropDownFollow
    }
}
