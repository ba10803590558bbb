// Stand-in for the extension framework (Autodesk.REX.Framework): the errors dialog: a list view of the entries,
// with their descriptions as tooltips.
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXErrorsDialog : Form, IREXErrorsDialog
    {
        private readonly REXErrorsEngine Engine;
        private ListView ListView;

        public REXErrorsDialog(REXErrorsEngine engine)
        {
            Engine = engine;
            Text = "Errors";
            ListView = new ListView { Dock = DockStyle.Fill, View = View.Details, ShowItemToolTips = true, FullRowSelect = true };
            ListView.Columns.Add("Level", 80);
            ListView.Columns.Add("Description", 400);
            Controls.Add(ListView);
        }

        /// <summary>Fills the list view from the entries.</summary>
        public void Fill()
        {
            ListView.Items.Clear();
            foreach (REXErrorsEngine.Entry entry in Engine.Entries)
            {
                ListViewItem item = new ListViewItem(new[] { entry.Level.ToString(), entry.Description ?? entry.Name ?? "" });
                item.ToolTipText = entry.ToolTipText;
                item.Tag = entry;
                ListView.Items.Add(item);
            }
        }
    }
}
