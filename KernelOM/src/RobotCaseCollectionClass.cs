/*
 * COM coclass wrapper whose Get returns the element at an index as an IDispatch-marshalled object,
 * which callers must cast themselves.
 */
using System.Runtime.InteropServices;

namespace KernelOM {
    [ComImport, Guid("7071C4E9-4EE4-4862-B59F-35FF2AEA9A97")]
    [ClassInterface(ClassInterfaceType.None)]
    public class RobotCaseCollectionClass : IRobotCaseCollection, RobotCaseCollection {
        [DispId(0x00000002)] [return: MarshalAs(UnmanagedType.IDispatch)] public extern virtual object Get([In] int idx);
    }
}
