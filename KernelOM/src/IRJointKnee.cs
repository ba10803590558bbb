/*
 * COM binding that extends IRJointConnection and declares its two members again with the base
 * DispIds, because a ComImport vtable is built from its own declarations.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("72910D96-B642-4623-8B5F-EFBB732218E2")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointKnee : IRJointConnection
    {
        /// <summary>
        /// These must stay first and in base order so that each vtable slot matches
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
