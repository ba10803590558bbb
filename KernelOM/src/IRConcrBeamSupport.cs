/*
 * Declares a COM dual interface for a beam support with four read-write properties: a double
 * Width, a Type, a BSTR Name and a MaterialType. Support objects are obtained from LeftSupport and
 * RightSupport on IRConcrBeamSpan, which have no setters, so a support is changed only through
 * these properties.
 */
namespace KernelOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;


    /// <summary>
    /// The Guid must match the COM interface exactly. Casting a returned object to this interface
    /// queries for this IID and throws InvalidCastException when the object does not support it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("28575996-09E4-4C9B-9097-1FE6F08FD973")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamSupport {
        
        /// <summary>
        /// Width is a plain double; the interface declares no unit and no lower bound, so zero or
        /// negative values pass through unchecked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        double Width {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Type accepts IRConcrBeamSupportType values 1 to 3.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        KernelOM.IRConcrBeamSupportType Type {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Name is marshalled as a BSTR both ways, and its DispId 1610743812 follows Type's pair by
        /// two.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        string Name {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// MaterialType accepts IRConcrBeamSupportMaterialType values 1 and 2. It is the last
        /// member, so anything new must come after it to keep existing vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        KernelOM.IRConcrBeamSupportMaterialType MaterialType {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
