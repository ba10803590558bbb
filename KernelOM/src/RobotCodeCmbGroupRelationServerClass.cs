/*
 * Wraps a COM server of group relations. Get fetches a RobotCodeCmbGroupRelation keyed by an
 * IRobotCaseNature, while Set hands a relation back as a COM interface without a nature argument.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("23F937BF-5760-429A-BDBB-E343EE2C884D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCodeCmbGroupRelationServerClass : IRobotCodeCmbGroupRelationServer, RobotCodeCmbGroupRelationServer {
        [DispId(0x60020000)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotCodeCmbGroupRelation Get([In] IRobotCaseNature rel_nature);
        [DispId(0x60020001)] public extern virtual void Set([In, MarshalAs(UnmanagedType.Interface)] RobotCodeCmbGroupRelation rel_def);
    }
}
