// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a named group of macros; it joins its menu group when made.
namespace Autodesk.AutoCAD.Customization
{
    public partial class MacroGroup : CustomizationElement
    {
        public MacroGroup(string name, MenuGroup parent)
            : base(parent)
        {
            Name = name;
            MenuMacros = new MacroCollection();
            parent.MacroGroups.Add(this);
        }

        public string Name { get; set; }

        public MacroCollection MenuMacros { get; private set; }
    }
}
