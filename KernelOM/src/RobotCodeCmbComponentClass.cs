/*
 * Wraps a COM component whose Get returns a RobotCodeCmbFactor by index, marshalled as a COM
 * interface pointer.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("D579A1B1-F305-4E7B-802F-BE4893A95EE9")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCodeCmbComponentClass : IRobotCodeCmbComponent, RobotCodeCmbComponent {
        [DispId(0x60020001)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotCodeCmbFactor Get([In] int idx);
    }
}
