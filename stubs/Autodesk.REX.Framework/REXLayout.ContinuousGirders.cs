// Stand-in for the extension framework (Autodesk.REX.Framework): selecting a layout item by name, and the layout's options.
namespace Autodesk.REX.Framework
{
    public partial class REXLayout
    {
        public REXUI.SetupOptions ConstOptionsByEnum;

        /// <summary>Selects the named item; a name that no item has leaves the current one.</summary>
        public void SelectLayout(string name)
        {
            ToolboxSelectLayout(name);
        }
    }
}
