// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a macro of a macro group (its command text in .macro).
namespace Autodesk.AutoCAD.Customization
{
    public partial class MenuMacro : CustomizationElement
    {
        public Macro macro;

        public MenuMacro(MacroGroup parent, string name, string command, string tag, MacroType type)
            : base(parent)
        {
            ElementID = tag;
            macro = new Macro { Name = name, Command = command, Type = type };
        }
    }
}
