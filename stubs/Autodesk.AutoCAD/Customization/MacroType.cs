// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): where a macro may be used.
namespace Autodesk.AutoCAD.Customization
{
    public enum MacroType
    {
        Any
    }
}
