// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the macros of a macro group.
namespace Autodesk.AutoCAD.Customization
{
    public partial class MacroCollection : System.Collections.Generic.List<MenuMacro>
    {
    }
}
