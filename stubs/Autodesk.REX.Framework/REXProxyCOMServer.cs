// Stand-in for the extension framework (Autodesk.REX.Framework): creation of a COM class through the framework's server (no separate process here).
namespace Autodesk.REX.Framework
{
    public static partial class REXProxyCOMServer
    {
        public static object CreateObjectByCLSID(string classId)
        {
            return COMObject.CreateByClassId(classId);
        }
    }
}
