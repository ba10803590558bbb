/*
 * COM binding that extends IRJointConnection and declares the two base members again with their
 * base DispIds, because a ComImport vtable is built from the interface's own declarations.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("A96987CB-489A-457A-92E4-567E5D3ACC5F")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointGussetFlange : IRJointConnection
    {
        /// <summary>
        /// Keep this order so that early-bound calls land in the same vtable slots as in
        /// IRJointConnection.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetToRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFromRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
}
