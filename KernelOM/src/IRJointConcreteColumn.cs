/*
 * COM binding that extends IRJointConnection and declares only the two base members again, with
 * the base DispIds, because a ComImport vtable comes from the interface's own declarations.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("F51D022A-0EC1-4B40-AF84-6ED8491F31CD")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointConcreteColumn : IRJointConnection
    {
        /// <summary>
        /// Reordering these would shift their vtable slots and misroute early-bound calls, although
        /// late-bound calls by DispId would still work.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetToRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFromRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);
    }
}
