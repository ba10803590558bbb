/*
 * Declares a COM dual interface for a point load on a beam: nature, type, a 16-bit case number, a
 * read-only span number collection, a coordinate flag, one position X1 and one magnitude Value.
 * Its first six members share names and DispIds with IRConcrBeamLinearLoad, up to X1 at
 * 1610743817, though Type uses IRConcrBeamPointLoadType instead. Value then takes 1610743819, the
 * id X2 has in the linear load. Every access is forwarded to the COM object; nothing here
 * validates input.
 */
namespace KernelOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;


    /// <summary>
    /// A cast to this interface succeeds only if the COM object answers QueryInterface for this
    /// IID. The shared member layout does not make it interchangeable with IRConcrBeamLinearLoad.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("EF101487-43E7-4A0F-B284-F98FD462545B")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamPointLoad {
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        KernelOM.IRConcrBeamLoadNatureType Nature {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Type accepts IRConcrBeamPointLoadType values 1 to 5. The default 0 of an unset enum
        /// variable is not a member.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        KernelOM.IRConcrBeamPointLoadType Type {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Case is a short, so an int above 32767 must be narrowed by the caller and wraps in an
        /// unchecked cast: (short)40000 gives 40000 - 65536 = -25536.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        short Case {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Spans can only be read; the collection it returns is edited in place with Add and
        /// RemoveAll.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        KernelOM.IRConcrBeamSpanNumbers Spans {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// RelativeCoordinates is a plain boolean passed through to the COM object; no managed code
        /// converts X1 according to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
        bool RelativeCoordinates {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743815)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Only one coordinate exists here, against the linear load's four, and it carries the same
        /// DispId as the linear load's X1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
        double X1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743817)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Value is the single magnitude and the last member. Its vtable slot follows X1's, so
        /// inserting a member before it would shift the slot and misroute calls.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        double Value {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
