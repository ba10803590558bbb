// Stand-in for the extension framework (Autodesk.REX.Framework): the main control of an extension's window: a
// menu, and a split container with the toolbox of layout items on the left and the current page on the right.
using System.Windows.Forms;
using REX.Controls.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXExtensionMainControl : REXExtensionControl
    {
        public REXExtensionMainControl()
        {
            Dock = DockStyle.Fill;
            Split = new SplitContainer { Name = REXUI.NameVSplit, Dock = DockStyle.Fill };
            Toolbox = new CREXToolbox.Toolbox { Name = REXUI.NameToolbox, Dock = DockStyle.Fill };
            Toolbox.AfterSelect += (s, e) =>
            {
                REXLayoutItem item = e.Node.Tag as REXLayoutItem;
                if (item != null && ThisExtension != null)
                    ThisExtension.Layout.ToolboxSelectLayout(item.Name);
            };
            Split.Panel1.Controls.Add(Toolbox);
            Menu = new MenuStrip { Name = REXUI.NameMenu };
            ToolStripMenuItem file = new ToolStripMenuItem("File") { Name = "MenuItemFile" };
            file.DropDownItems.Add(new ToolStripMenuItem("Open", null, (s, e) => ThisExtension.System.OpenFromMenu()) { Name = "MenuItemOpen" });
            file.DropDownItems.Add(new ToolStripMenuItem("Save", null, (s, e) => ThisExtension.System.SaveFromMenu()) { Name = "MenuItemSave" });
            file.DropDownItems.Add(new ToolStripSeparator { Name = "toolStripSeparator7" });
            file.DropDownItems.Add(new ToolStripMenuItem("Print") { Name = "MenuItemPrint" });
            Menu.Items.Add(file);
            Menu.Items.Add(new ToolStripMenuItem("Calculations") { Name = "MenuItemCalculations" });
            Controls.Add(Split);
            Controls.Add(Menu);
        }

        public REXExtensionMainControl(REXExtension extension)
            : this()
        {
            ThisExtension = extension;
        }

        public MenuStrip Menu { get; private set; }
        public SplitContainer Split { get; private set; }
        public CREXToolbox.Toolbox Toolbox { get; private set; }

        /// <summary>Adds a layout item to the toolbox: a category as a tab, a page as an item of its parent's tab.</summary>
        public void AddLayoutItem(REXLayoutItem item)
        {
            if (item.Type == REXLayoutItem.LayoutType.Category)
                Toolbox.AddTab(item.Name, item.Text).Items.Add(new CREXToolbox.Toolbox.Item { Text = item.Text, Tag = item });
            else
                Toolbox.AddItem(item.Parent, item.Text, item);
        }

        /// <summary>Shows the item's dialog (and view) on the right.</summary>
        public void ShowLayoutItem(REXLayoutItem item)
        {
            Split.Panel2.Controls.Clear();
            if (item.View != null)
            {
                item.View.Dock = DockStyle.Fill;
                Split.Panel2.Controls.Add(item.View);
            }
            if (item.Dialog != null)
            {
                item.Dialog.Dock = item.View != null ? DockStyle.Left : DockStyle.Fill;
                Split.Panel2.Controls.Add(item.Dialog);
            }
        }
    }
}
