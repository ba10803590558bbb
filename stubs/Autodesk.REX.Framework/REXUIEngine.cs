// Stand-in for the extension framework (Autodesk.REX.Framework): the UI part of an extension: its menu commands and toolbox.
using System.Windows.Forms;
using REX.Controls.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXUIEngine
    {
        readonly REXExtension _Extension;

        public REXUIEngine(REXExtension extension)
        {
            _Extension = extension;
        }

        /// <summary>Hides the named menu command (or separator) of the main window.</summary>
        public void HideCommand(string name)
        {
            foreach (ToolStripItem item in _Extension.GetForm().MainControl.Menu.Items.Find(name, true))
                item.Visible = false;
        }

        public CREXToolbox.Toolbox GetToolbox()
        {
            return _Extension.GetForm().MainControl.Toolbox;
        }
    }
}
