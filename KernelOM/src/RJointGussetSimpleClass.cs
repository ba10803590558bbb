/*
 * Declares a COM class found by the GUID on the class; neither method has a body here, so the
 * runtime passes each call on to that COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("8622C4CF-6001-43E9-B698-655D87EF6B94")]
    [ComImport]
    public class RJointGussetSimpleClass : IRJointGussetSimple, RJointGussetSimple {

        /// <summary>
        /// Late-bound callers reach this method through dispatch ID 1610743811, and info crosses as
        /// a COM interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
}
