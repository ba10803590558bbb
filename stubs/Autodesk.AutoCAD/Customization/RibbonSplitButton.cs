// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): a ribbon button with a drop-down list of buttons.
namespace Autodesk.AutoCAD.Customization
{
    public partial class RibbonSplitButton : RibbonItem
    {
        public RibbonSplitButton(CustomizationElement parent)
            : base(parent)
        {
            Items = new RibbonItemCollection();
        }

        public RibbonSplitButtonBehavior Behavior { get; set; }
        public string Text { get; set; }
        public string Description { get; set; }
        public RibbonButtonStyle ButtonStyle { get; set; }
        public string LargeImage { get; set; }
        public string SmallImage { get; set; }

        public RibbonItemCollection Items { get; private set; }
    }
}
