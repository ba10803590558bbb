// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a ribbon button running a macro (by its id).
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonCommandButton : RibbonItem
    {
        public RibbonCommandButton(CustomizationElement parent)
            : base(parent)
        {
        }

        public string GroupName { get; set; }
        public string Text { get; set; }
        public RibbonButtonStyle ButtonStyle { get; set; }
        public string MacroID { get; set; }
    }
}
