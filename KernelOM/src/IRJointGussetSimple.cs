/*
 * COM binding that extends IRJointConnection and declares both base members again with the same
 * DispIds, because a ComImport interface's vtable comes only from members it declares.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("C54F4A3C-3064-46C1-B0A1-84EEE6E6C0F1")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointGussetSimple : IRJointConnection
    {
        /// <summary>
        /// Moving or removing either of these would shift the vtable slots away from
        /// IRJointConnection's layout.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetToRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFromRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
}
