/*
 * Panel type with an empty constructor and no members of its own, so it behaves like BPanel.
 */
using System.Windows.Forms;
using REX.Bridges.Common.Bridge.ParameterGroup;
using REX.Bridges.Common.Resources.Dialogs.Common;
using REX.Controls.Forms;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Resources;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BDataGridViewParameterControl : BPanel
    {
        public BDataGridViewParameterControl()
        {
        }
    }
}
