// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a row of a ribbon panel or row panel.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonRow : RibbonItem
    {
        public RibbonRow()
        {
            Items = new RibbonItemCollection();
        }

        public RibbonRow(CustomizationElement parent)
            : base(parent)
        {
            Items = new RibbonItemCollection();
        }

        public RibbonItemCollection Items { get; private set; }
    }
}
