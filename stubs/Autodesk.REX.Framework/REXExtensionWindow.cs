// Stand-in for the extension framework (Autodesk.REX.Framework): the main window of an extension whose UI is WPF.
using System.Windows;

namespace Autodesk.REX.Framework
{
    public partial class REXExtensionWindow : Window
    {
        public REXExtensionWindow()
        {
        }

        public REXExtensionWindow(REXExtension extension)
        {
            ThisExtension = extension;
        }

        public REXExtension ThisExtension { get; private set; }
    }
}
