/*
 * COM binding that extends IRJointConnection and declares both base members again with matching
 * DispIds, because a ComImport interface takes its vtable only from its own declarations.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("794AAB80-C8BA-4877-A950-2EF9A358442B")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointGussetCross : IRJointConnection
    {
        /// <summary>
        /// SetToRobot must stay in the first slot and GetFromRobot in the second, as they are in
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
