// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the base of the ribbon's rows, breaks and buttons.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonItem : CustomizationElement
    {
        protected RibbonItem()
        {
        }

        protected RibbonItem(CustomizationElement parent)
            : base(parent)
        {
        }
    }
}
