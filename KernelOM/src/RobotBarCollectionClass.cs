/*
 * Declares a COM collection class found by its GUID, whose one extern indexer passes each call to
 * the COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("B66A988C-9B70-44A7-B2D3-CAFE305DF150")]
    public class RobotBarCollectionClass : IRobotCollection, RobotBarCollection {
        /// <summary>
        /// Dispatch ID 2 selects this member; the element comes back as an IDispatch object, which
        /// callers cast to the interface they need.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        public virtual extern object Get([In] int idx);
    }
}
