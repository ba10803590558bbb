using System.Windows.Forms;

namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    /// <summary>
    /// A grid cell's editing control that edits a unit value (edit box or combo box).
    /// </summary>
    public interface IBDataGridViewUnitObjectEditingControl : IDataGridViewEditingControl, IBUnitObjectExtensionControl
    {
    }
}
