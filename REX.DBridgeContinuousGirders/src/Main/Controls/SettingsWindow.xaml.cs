/*
 * A dialog that edits a SettingsViewModel. OK calls UpdateDictionaries and then returns true.
 * Cancel returns false without calling it, so those edits are not applied.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace REX.DBridgeContinuousGirders.Main.Controls
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        public SettingsWindow() : this(new SettingsViewModel()) { }
        public SettingsWindow(SettingsViewModel settings)
        {
            InitializeComponent();
            DataContext = settings;
        }
        /// <summary>
        /// Null when DataContext holds anything other than a SettingsViewModel.
        /// </summary>
        private SettingsViewModel Settings { get { try { return DataContext as SettingsViewModel; } catch { return null; } } }
        public void Ok_Event(object sender, RoutedEventArgs e)
        {
            // This runs before DialogResult is set, so the dictionaries are already updated by the
            // time ShowDialog returns true to the caller.
            Settings.UpdateDictionaries();

            DialogResult = true;
            Close();
        }
        public void Cancel_Event(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Hide();
        }
    }
}
