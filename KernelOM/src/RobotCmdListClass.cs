/*
 * Wraps a COM command list that its FCanCreate flag marks as creatable. New sends an id with a
 * BSTR name and returns an int, and Get returns a RobotCmdInfo by index.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("9BB6026E-171D-4D37-A8D1-323EE76D9522")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCmdListClass : IRobotCmdList, RobotCmdList {
        [DispId(0x60020001)] public extern virtual int New([In] int cmd_id, [In, MarshalAs(UnmanagedType.BStr)] string cmd_name);
        [DispId(0x60020002)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotCmdInfo Get([In] int idx);
    }
}
