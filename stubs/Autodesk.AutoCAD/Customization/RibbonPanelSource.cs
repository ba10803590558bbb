// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a ribbon panel: rows and breaks in Items.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonPanelSource : CustomizationElement
    {
        public RibbonPanelSource(RibbonRoot parent)
            : base(parent)
        {
            Items = new RibbonItemCollection();
        }

        public string Name { get; set; }
        public string Text { get; set; }

        public RibbonItemCollection Items { get; private set; }
    }
}
