using Autodesk.REX.Framework;

namespace REX.DBridgeContinuousGirders.Resources.Dialogs
{
    /// <summary>
    /// The extension's main window; the framework lays out the extension's pages in it and knows
    /// it by its handle.
    /// </summary>
    public partial class MainWindow
    {
        internal MainWindow(Extension extension)
        {
            Extension = extension;
            DataContext = extension;
            InitializeComponent();
        }

        internal Extension Extension { get; private set; }

        public static implicit operator REXExtensionWindow(MainWindow window)
        {
            return window == null ? null : new REXExtensionWindow(window);
        }
    }
}
