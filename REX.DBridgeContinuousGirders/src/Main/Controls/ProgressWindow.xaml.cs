using System.Windows;
using System.Windows.Threading;
using REX.DBridgeContinuousGirders.Main.ViewModel;

namespace REX.DBridgeContinuousGirders.Main.Controls
{
    /// <summary>
    /// Shows the progress of a generation that runs on the CAD host's dispatcher; it opens at once
    /// and starts the generation.
    /// </summary>
    public partial class ProgressWindow : Window
    {
        public ProgressWindow(Generation generation, Dispatcher civilDispatcher, bool mode)
        {
            InitializeComponent();
            var viewModel = new BridgeGenerationViewModel(generation, Dispatcher) { Mode = mode };
            DataContext = viewModel;
            Show();
            viewModel.Run(civilDispatcher);
        }
    }
}
