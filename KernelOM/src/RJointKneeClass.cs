/*
 * Declares a COM class found by its GUID; both extern methods have no managed body, and the
 * runtime sends every call to the COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("E91F1FCD-343C-4411-B5D1-D90DE6A1DFFC")]
    [ComImport]
    public class RJointKneeClass : IRJointKnee, RJointKnee {
        /// <summary>
        /// info is marshaled as an interface pointer; dispatch ID 1610743811 names this method for
        /// IDispatch callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
}
