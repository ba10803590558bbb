/*
 * DataSource has no setter here, so Preset is the only member that sets the data source, together
 * with the selected index.
 */
namespace REX.Bridges.Common.Resources.Dialogs.Common
{
    public interface IBComboBoxItem : IBEditBoxItem
    {
        /// <param name="dataSource"></param>
        /// <param name="selectedIndex"></param>
        void Preset(object dataSource, int selectedIndex);

        object DataSource { get; }

        int SelectedIndex { get; set; }
    }
}
