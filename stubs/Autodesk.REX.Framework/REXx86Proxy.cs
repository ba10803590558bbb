// Stand-in for the extension framework (Autodesk.REX.Framework): creation of a 32-bit COM class from a 64-bit process (no separate process here).
namespace Autodesk.REX.Framework
{
    public static partial class REXx86Proxy
    {
        public static object CreateObjectByCLSID(string classId)
        {
            return COMObject.CreateByClassId(classId);
        }
    }
}
