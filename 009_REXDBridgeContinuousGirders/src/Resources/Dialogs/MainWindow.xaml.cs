namespace REX.DBridgeContinuousGirders.Resources.Dialogs
{
    /// <summary>
    /// The extension's main window; the framework lays out the extension's pages in it.
    /// </summary>
    public partial class MainWindow
    {
        internal MainWindow(Extension extension) : base(extension)
        {
            InitializeComponent();
        }
    }
}
