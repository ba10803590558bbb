// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a panel of stacked rows inside a row.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonRowPanel : RibbonItem
    {
        public RibbonRowPanel(CustomizationElement parent)
            : base(parent)
        {
            Items = new RibbonItemCollection();
        }

        public RibbonItemCollection Items { get; private set; }
    }
}
