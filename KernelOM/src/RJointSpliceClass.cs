/*
 * Declares a COM class found by its GUID. Calls go straight to the COM object. Besides the info
 * transfer methods, it returns plate and bolt objects chosen by enum keys.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [Guid("8EDF1D5F-1605-44C6-B4AE-E63FEBF3DF33")]
    public class RJointSpliceClass : IRJointSplice, RJointSplice {
        /// <summary>
        /// info crosses as an interface pointer under dispatch ID 1610743811.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743811)]
        public virtual extern void SetToRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743812)]
        public virtual extern void GetFromRobot([In] [MarshalAs(UnmanagedType.Interface)] RJointConnectionInfo info);

        /// <summary>
        /// SpecialName marks get_Plate as a property accessor, not an ordinary method; plateType
        /// selects which plate object is returned as an interface reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809366)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RJointSplicePlate get_Plate([In] IRJointSplicePlateType plateType);

        /// <summary>
        /// Returns the bolt object for one IRJointSpliceBoltsSetType value, under the next dispatch
        /// ID after get_Plate.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [DispId(1610809367)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern RJointSpliceBolts get_Bolts([In] IRJointSpliceBoltsSetType boltsSetType);
    }
}
