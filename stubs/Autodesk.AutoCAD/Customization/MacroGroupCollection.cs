// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the macro groups of a menu group.
namespace Autodesk.AutoCAD.Customization
{
    public partial class MacroGroupCollection : System.Collections.Generic.List<MacroGroup>
    {
    }
}
