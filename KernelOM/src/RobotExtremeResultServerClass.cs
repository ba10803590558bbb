/*
 * Wraps a COM extreme-result server. MinValue and MaxValue take the same kind of
 * RobotExtremeParams object, passed as an interface pointer, and each returns a RobotExtremeValue
 * interface produced by the COM object.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace KernelOM
{
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("C1EA4E6B-C32E-493E-9F18-CD15531AFF9F")]
    public class RobotExtremeResultServerClass : IRobotExtremeResultServer, RobotExtremeResultServer
    {
        [DispId(1610743808)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotExtremeValue MinValue([In][MarshalAs(UnmanagedType.Interface)] RobotExtremeParams _params);

        [DispId(1610743809)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RobotExtremeValue MaxValue([In][MarshalAs(UnmanagedType.Interface)] RobotExtremeParams _params);
    }
}
