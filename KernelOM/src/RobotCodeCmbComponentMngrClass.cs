/*
 * Wraps a COM manager whose Get takes a combination index and returns a RobotCodeCmbComponent as a
 * COM interface pointer.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("D6BF916C-53A0-4AFE-81E9-E6EA9F24F25A")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCodeCmbComponentMngrClass : IRobotCodeCmbComponentMngr, RobotCodeCmbComponentMngr {
        [DispId(0x60020001)] [return: MarshalAs(UnmanagedType.Interface)] public extern virtual RobotCodeCmbComponent Get([In] int cmb_idx);
    }
}
