/*
 * A modal message window driven by an ErrorViewModel built from the text, caption and yes-button
 * flag. The Yes and No handlers set DialogResult to true or false and close the window, and the
 * caller reads that result.
 */
using System.Windows;
using System.Windows.Controls;

namespace REX.DBridgeContinuousGirders.Main.Controls
{
    /// <summary>
    /// Interaction logic for ErrorMessageBox.xaml
    /// </summary>
    public partial class ErrorMessageBox : Window
    {
        public ErrorMessageBox() :this(text: "") { }
        public ErrorMessageBox(string text, string caption = "", bool yesVisible = false, Window owner = null)
        {
            Owner = owner;
            // The view model is set before InitializeComponent, so the XAML bindings already have
            // it when the markup loads.
            DataContext = new ViewModel.ErrorViewModel(text, caption, yesVisible);

            InitializeComponent();
        }
        /// <summary>
        /// Returns null whenever DataContext is not an ErrorViewModel.
        /// </summary>
        public ViewModel.ErrorViewModel Error { get { try { return DataContext as ViewModel.ErrorViewModel; } catch { return null; } } }
        private void Yes_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void No_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Only hides the window. Close still goes ahead because e.Cancel is never set.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Hide();
        }
    }
}
