/*
 * Base COM interface for joint connections, whose SetToRobot and GetFromRobot each take an
 * RJointConnectionInfo passed as an interface pointer. Every extending interface here declares
 * both again with these same DispIds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("EAD69E93-B036-4348-8561-BA997EE84BD8")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointConnection
    {
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetToRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFromRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
}
