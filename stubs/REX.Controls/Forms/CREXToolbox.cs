// Stand-in for the framework's WinForms control library (REX.Controls): the toolbox of an extension's main window:
// tabs (categories) holding items, each item standing for a layout page (its Tag).
using System.Collections.Generic;
using System.Windows.Forms;

namespace REX.Controls.Forms
{
    public partial class CREXToolbox
    {
        public partial class Toolbox : TreeView
        {
            public partial class Item
            {
                public string Text;
                public object Tag;
            }

            public partial class Tab
            {
                public string Name;
                public string Text;
                public readonly List<Item> Items = new List<Item>();
            }

            /// <summary>Items outside any tab.</summary>
            public readonly List<Item> Items = new List<Item>();
            public readonly List<Tab> Categories = new List<Tab>();

            /// <summary>Adds an item to the named tab, or to the top level when there is no such tab.</summary>
            public Item AddItem(string tabName, string text, object tag)
            {
                Item item = new Item { Text = text, Tag = tag };
                Tab tab = Categories.Find(t => t.Name == tabName);
                (tab != null ? tab.Items : Items).Add(item);
                TreeNodeCollection nodes = tab != null ? Nodes[tab.Name].Nodes : Nodes;
                nodes.Add(new TreeNode(text) { Tag = tag });
                return item;
            }

            public Tab AddTab(string name, string text)
            {
                Tab tab = new Tab { Name = name, Text = text };
                Categories.Add(tab);
                Nodes.Add(name, text);
                return tab;
            }
        }
    }
}
