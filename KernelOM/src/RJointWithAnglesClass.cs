/*
 * Declares a COM class found by its GUID, whose two methods are extern calls that the runtime
 * sends to the COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("78DF3790-C905-4D79-9AA7-986D747EF97C")]
    [ComImport]
    public class RJointWithAnglesClass : IRJointWithAngles, RJointWithAngles {
        /// <summary>
        /// Late-bound callers use dispatch ID 1610743811 for this method; info is marshaled as an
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
