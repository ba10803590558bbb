// Stand-in for the extension framework (Autodesk.REX.Framework): the dispatcher of the thread that made an extension's control.
using System.Windows.Threading;

namespace Autodesk.REX.Framework
{
    public partial class REXExtensionControl
    {
        Dispatcher _Dispatcher = Dispatcher.CurrentDispatcher;

        public Dispatcher Dispatcher
        {
            get { return _Dispatcher; }
        }
    }
}
