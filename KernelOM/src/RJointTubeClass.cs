/*
 * Declares a COM class found by its GUID; each of the two extern methods has no managed body and
 * goes to the COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C716D75D-1638-45FB-93DF-EE12BCE0E20B")]
    [ComImport]
    public class RJointTubeClass : IRJointTube, RJointTube {
        /// <summary>
        /// info crosses as a COM interface pointer; IDispatch callers use dispatch ID 1610743811.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
}
