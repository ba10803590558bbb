/*
 * Declares a COM class found by its GUID, with every member an extern call that the runtime passes
 * to the COM object. Strings cross as BSTRs, list results come back as interface references, and
 * enum arguments select which element or failure type a call acts on.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("7A43B674-3FCD-4CF5-96E0-651CF7A1D6B6")]
    [ComImport]
    public class RJointPinnedColumnBaseClass : IRJointPinnedColumnBase, RJointPinnedColumnBase {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        /// <summary>
        /// Reads a material name for one IRJointColumnBElementType value; the BSTR result becomes a
        /// managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetMaterialName([In] IRJointColumnBElementType Type);

        /// <summary>
        /// Takes the same element-type key as GetMaterialName; input is sent as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        public virtual extern void SetMaterialName([In] IRJointColumnBElementType Type, [In] [MarshalAs(UnmanagedType.BStr)] string input);

        /// <summary>
        /// The three bolt queries take one int, from_anchors_base, and return interface references:
        /// name lists from the first two and a value list from the third.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809376)]
        public virtual extern RobotNamesArray BoltsDimensionNamesVector([In] int from_anchors_base);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809377)]
        public virtual extern RobotNamesArray BoltsClassVector([In] int from_anchors_base);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(1610809378)]
        public virtual extern RobotValuesArray BoltsDimensionsVector([In] int from_anchors_base);

        /// <summary>
        /// Stores a bool for one IRJointColumnBaseCEBFailureType value; the method below takes the
        /// same type argument and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809379)]
        public virtual extern void TurnedOnVerificationCEBFailure([In] IRJointColumnBaseCEBFailureType Type, [In] bool input);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        public virtual extern bool IsTurnedOnVerificationCEBFailure([In] IRJointColumnBaseCEBFailureType Type);
    }
}
