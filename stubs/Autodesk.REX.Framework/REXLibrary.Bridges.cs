// Stand-in for the extension framework (Autodesk.REX.Framework): library helpers: the host's main window.
using System.Windows.Forms;

namespace Autodesk.REX.Framework
{
    public partial class REXLibrary
    {
        static Form _MainWindow;

        /// <summary>The host's main window, the owner of an extension's dialogs (a hidden window here).</summary>
        public static IWin32Window GetMainWindowForParent(REXContext context)
        {
            if (_MainWindow == null || _MainWindow.IsDisposed)
            {
                _MainWindow = new Form { Text = "Host", ShowInTaskbar = false };
                _MainWindow.CreateControl();
            }
            return _MainWindow;
        }

        /// <summary>Enables (true) or disables (false) the host's main window.</summary>
        public static void ActivateMainWindow(bool activate)
        {
            if (_MainWindow != null && !_MainWindow.IsDisposed)
                _MainWindow.Enabled = activate;
        }
    }
}
