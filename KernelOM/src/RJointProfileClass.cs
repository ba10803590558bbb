/*
 * Declares a COM class found by its GUID, whose two extern methods are passed on by the runtime to
 * the COM object.
 */
namespace KernelOM {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("933084B8-E9FF-406C-9529-435E83DE41C1")]
    [ComImport]
    public class RJointProfileClass : IRJointProfile, RJointProfile {
        /// <summary>
        /// Edit and EditComponent each take an enum value and return nothing, so their effect shows
        /// only in the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743816)]
        public virtual extern void Edit([In] IRJointConnectionType ctype);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743819)]
        public virtual extern void EditComponent([In] IRJointComponentType ctype);
    }
}
