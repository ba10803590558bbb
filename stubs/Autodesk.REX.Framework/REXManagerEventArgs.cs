// Stand-in for the extension framework (Autodesk.REX.Framework): what the manager reports with an event.
namespace Autodesk.REX.Framework
{
    public partial class REXManagerEventArgs
    {
        public string Module;
        public string Message;
    }
}
