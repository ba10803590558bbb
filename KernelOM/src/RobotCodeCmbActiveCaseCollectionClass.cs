/*
 * Wraps a COM collection implementing IRobotCollection. Get returns the item at an index as an
 * IDispatch-marshalled object for the caller to cast.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("BF8B20A9-7263-464B-81AD-16C6A01FB0EB")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCodeCmbActiveCaseCollectionClass : IRobotCollection, RobotCodeCmbActiveCaseCollection {
        [DispId(0x00000002)] [return: MarshalAs(UnmanagedType.IDispatch)] public extern virtual object Get([In] int idx);
    }
}
