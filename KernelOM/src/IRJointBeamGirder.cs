/*
 * COM binding that extends IRJointConnection and declares its two members again with the base
 * DispIds, because a ComImport interface's vtable is built only from the members it declares
 * itself.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("7095F393-39B4-4CA7-9D5F-B3C8647736FB")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointBeamGirder : IRJointConnection
    {
        /// <summary>
        /// Keep these two first and in this order so their vtable slots line up with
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
