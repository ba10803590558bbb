// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): when a ribbon tab shows.
namespace Autodesk.AutoCAD.Customization
{
    public enum ContextualTabDisplayType
    {
        AllTime
    }
}
