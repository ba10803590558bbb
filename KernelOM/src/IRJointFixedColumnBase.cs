/*
 * COM binding that extends IRJointConnection, declares its two members again first, and adds
 * fixed-column-base settings. These are material names per IRJointColumnBElementType, three bolt
 * lists chosen by an int, and an on/off switch per IRJointColumnBaseCEBFailureType.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace KernelOM
{
    [Guid("527C04D0-89BC-4FE2-9BD5-3C26C5B27123")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IRJointFixedColumnBase : IRJointConnection
    {
        /// <summary>
        /// These are declared again with the base DispIds and kept first so the vtable slots match
        /// IRJointConnection.
        /// </summary>
        [DispId(1610743811)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetToRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [DispId(1610743812)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetFromRobot([In, MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        /// <summary>
        /// GetMaterialName and SetMaterialName form a pair keyed by the same plate selector and
        /// pass names as BSTRs.
        /// </summary>
        [DispId(1610809362)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetMaterialName([In] IRJointColumnBElementType Type);

        [DispId(1610809363)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetMaterialName([In] IRJointColumnBElementType Type, [In, MarshalAs(UnmanagedType.BStr)] string input);

        /// <summary>
        /// All three bolt-list methods take the same from_anchors_base int; two return a
        /// RobotNamesArray and one returns a RobotValuesArray.
        /// </summary>
        [DispId(1610809375)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNamesArray BoltsDimensionNamesVector([In] int from_anchors_base);

        [DispId(1610809376)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotNamesArray BoltsClassVector([In] int from_anchors_base);

        [DispId(1610809377)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        RobotValuesArray BoltsDimensionsVector([In] int from_anchors_base);

        /// <summary>
        /// TurnedOnVerificationCEBFailure takes a failure type and a bool, and
        /// IsTurnedOnVerificationCEBFailure returns a bool for a failure type.
        /// </summary>
        [DispId(1610809378)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void TurnedOnVerificationCEBFailure([In] IRJointColumnBaseCEBFailureType Type, [In] bool input);

        [DispId(1610809379)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsTurnedOnVerificationCEBFailure([In] IRJointColumnBaseCEBFailureType Type);
    }
}
