using System.Windows;
using System.Windows.Threading;
using REX.DBridgeContinuousGirders.Main.ViewModel;

namespace REX.DBridgeContinuousGirders.Main.Controls
{
    /// <summary>
    /// Chooses the road for the bridge: a corridor of the CAD host's drawing (read through the
    /// host's dispatcher), or a corridor of a stored LandXML.
    /// </summary>
    public partial class LoadCorridorWindow : Window
    {
        public LoadCorridorWindow(Dispatcher civilDispatcher)
        {
            InitializeComponent();
            DataContext = new CivilLoadCorridorViewModel(civilDispatcher, Dispatcher);
        }

        public LoadCorridorWindow(CorridorModel.Model model)
        {
            InitializeComponent();
            DataContext = new LoadCorridorViewModel(model, Dispatcher);
        }

        public LoadCorridorViewModel Corridor { get { return DataContext as LoadCorridorViewModel; } }

        private void Ok_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }
    }
}
