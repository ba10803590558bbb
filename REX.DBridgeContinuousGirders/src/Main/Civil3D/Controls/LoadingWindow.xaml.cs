using System.Windows;

namespace REX.DBridgeContinuousGirders.Main.Civil3D.Controls {
    /// <summary>
    /// Interaction logic for LoadingWindow.xaml
    /// </summary>
    public partial class LoadingWindow : Window {
        /// <summary>
        /// Builds the ProgressBar declared in LoadingWindow.xaml before the window is shown.
        /// </summary>
        public LoadingWindow() {
            this.InitializeComponent();
        }
    }
}
