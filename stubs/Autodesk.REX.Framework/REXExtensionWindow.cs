// Stand-in for the extension framework (Autodesk.REX.Framework): the framework's handle of an extension's WPF main
// window. The window is kept as an object, so that no WPF type stands in the signatures of the extension base
// class's virtual members (Mono, which has no WPF, loads those signatures for every extension); the handle converts
// to the window itself.
namespace Autodesk.REX.Framework
{
    public partial class REXExtensionWindow
    {
        readonly object _Window;

        public REXExtensionWindow(object window)
        {
            _Window = window;
        }

        public object Window
        {
            get { return _Window; }
        }

        public static implicit operator System.Windows.Window(REXExtensionWindow handle)
        {
            return handle == null ? null : (System.Windows.Window)handle._Window;
        }
    }
}
