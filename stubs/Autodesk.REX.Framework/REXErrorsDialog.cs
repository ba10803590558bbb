// Stand-in for the extension framework (Autodesk.REX.Framework): the errors dialog: a list view of the entries,
// with their descriptions as tooltips.
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXErrorsDialog : Form, IREXErrorsDialog
    {
        private readonly REXErrorsEngine Engine;
        private ListView ListView;

        public REXErrorsDialog(REXErrorsEngine engine, System.Action<REXErrorsEngine.Entry> selected)
        {
            Engine = engine;
            Text = "Errors";
            ListView = new ListView { Dock = DockStyle.Fill, View = View.Details, ShowItemToolTips = true, FullRowSelect = true };
            ListView.Columns.Add("Level", 80);
            ListView.Columns.Add("Description", 400);
            ListView.ItemActivate += (s, e) =>
            {
                if (ListView.SelectedItems.Count > 0)
                    selected((REXErrorsEngine.Entry)ListView.SelectedItems[0].Tag);
            };
            Controls.Add(ListView);
        }

        /// <summary>Adds the entries that the list view does not show yet (items already shown keep their tooltips).</summary>
        public void Fill()
        {
            if (ListView.Items.Count > Engine.Entries.Count)
                ListView.Items.Clear();
            for (int i = ListView.Items.Count; i < Engine.Entries.Count; i++)
            {
                REXErrorsEngine.Entry entry = Engine.Entries[i];
                ListViewItem item = new ListViewItem(new[] { entry.Level.ToString(), entry.Description ?? entry.Name ?? "" });
                item.ToolTipText = entry.ToolTipText;
                item.Tag = entry;
                ListView.Items.Add(item);
            }
        }
    }
}
