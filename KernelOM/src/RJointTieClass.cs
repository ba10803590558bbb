/*
 * Declares a COM class found by its GUID; the runtime passes both extern methods on to that COM
 * object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E3693E19-40B3-4723-9CB7-220222D902DD")]
    [ComImport]
    public class RJointTieClass : IRJointTie, RJointTie {
        /// <summary>
        /// Dispatch ID 1610743811 selects this method for late-bound calls; info is passed as an
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
}
