// Stand-in for the extension framework (Autodesk.REX.Framework): the framework's application server object, created on first use.
namespace Autodesk.REX.Framework
{
    public partial class REXApplicationServer
    {
        protected COMObject AREXAppRef;

        protected virtual bool Create()
        {
            return AREXAppRef != null && AREXAppRef.Object != null;
        }
    }
}
