// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the menu group of a menu file: its macros and ribbon.
namespace Autodesk.AutoCAD.Customization
{
    public partial class MenuGroup : CustomizationElement
    {
        public MenuGroup(CustomizationSection parent)
            : base(parent)
        {
            MacroGroups = new MacroGroupCollection();
            RibbonRoot = new RibbonRoot(this);
        }

        public string Name { get; set; }

        public MacroGroupCollection MacroGroups { get; private set; }

        public RibbonRoot RibbonRoot { get; private set; }

        public MacroGroup FindMacroGroup(string name)
        {
            return MacroGroups.Find(g => g.Name == name);
        }
    }
}
