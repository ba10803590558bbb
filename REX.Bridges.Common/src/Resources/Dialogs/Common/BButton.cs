/*
 * Button subclass that adds no behavior beyond the standard Windows Forms button.
 */
using REX.Bridges.Common.Utilities;
using System.Windows.Forms;

#region BEGIN_FOUNDATION_COMMON
using REX.Common;
#endregion

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BButton : Button
    {
        public BButton()
        {
        }
    }
}
