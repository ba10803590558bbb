// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): how a ribbon button shows.
namespace Autodesk.AutoCAD.Customization
{
    public enum RibbonButtonStyle
    {
        LargeWithText,
        SmallWithText
    }
}
