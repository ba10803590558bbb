/*
 * A plain OK/Cancel dialog bound to any BaseViewModel. Whatever the XAML binds lives in that view
 * model, and the window itself only reports the choice through DialogResult.
 */
using System.Windows;
using System.Windows.Controls;

namespace REX.DBridgeContinuousGirders.Main.Controls
{
    /// <summary>
    /// Interaction logic for SingleSelectionWindow.xaml
    /// </summary>
    public partial class SingleSelectionWindow : Window
    {
        /// <summary>
        /// This constructor leaves DataContext null, so the bindings have nothing to read until one
        /// is assigned.
        /// </summary>
        public SingleSelectionWindow() : this(null) { }
        public SingleSelectionWindow(BaseViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
