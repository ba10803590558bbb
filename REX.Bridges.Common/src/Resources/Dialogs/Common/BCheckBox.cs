/*
 * CheckBox subclass that adds no behavior beyond the standard Windows Forms check box.
 */
using System.Windows.Forms;

#region BEGIN_FOUNDATION_COMMON
using REX.Common;
#endregion

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public class BCheckBox : CheckBox
    {
        public BCheckBox()
        {
        }
    }
}
