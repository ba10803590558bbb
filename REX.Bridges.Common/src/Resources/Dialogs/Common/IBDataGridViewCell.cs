/*
 * Gets and sets a cell value by row index; SetValue returns a boolean result.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public interface IBDataGridViewCell
    {
        object GetValue(int rowIndex);

        bool SetValue(int rowIndex, object value);
    }
}
