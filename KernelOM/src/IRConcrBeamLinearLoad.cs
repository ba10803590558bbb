/*
 * Declares a COM dual interface that holds the settings of a linear beam load. Each property get
 * or set on a managed reference goes through the runtime's COM wrapper to the COM object behind
 * it. Nature and Type take values from IRConcrBeamLoadNatureType and IRConcrBeamLinearLoadType,
 * and Case holds a 16-bit number. Spans hands back an IRConcrBeamSpanNumbers collection, and
 * RelativeCoordinates is a flag. Four positions, X1 to X4, and three magnitudes, Value1 to Value3,
 * are plain doubles. No managed code here checks ranges or consistency between members.
 */
namespace KernelOM {
    using System;
    using System.Runtime;
    using System.Runtime.InteropServices;


    /// <summary>
    /// ComImport with this Guid binds the interface to the COM interface with that IID. FDual
    /// together with FDispatchable makes it callable both through its vtable and through IDispatch
    /// by the DispIds below. Changing the Guid, or reordering members, breaks calls, because the
    /// vtable slots follow declaration order.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("5E2B78A1-6C99-4783-9D63-E2D776014753")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamLinearLoad {
        
        /// <summary>
        /// A getter and setter pair shares one DispId, and each read-write property advances the id
        /// by two, so Nature at 1610743808 is followed by Type at 1610743810.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        KernelOM.IRConcrBeamLoadNatureType Nature {
            // InternalCall marks the accessor as having no managed body; the call is dispatched to
            // the COM object.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            // The In attribute marks the new value as passed one way into the COM object, with
            // nothing marshalled back to the caller.
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Type accepts IRConcrBeamLinearLoadType values 1 to 6. An enum variable left at its
        /// default 0 names no member, and nothing on this side stops it from being sent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
        KernelOM.IRConcrBeamLinearLoadType Type {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743810)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Case is a signed short, so values are limited to -32768..32767, and an int must be
        /// narrowed by the caller before assignment.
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
        /// Spans has only a getter, so its id steps by one (1610743814, then 1610743815 for
        /// RelativeCoordinates). The span numbers are changed with Add and RemoveAll on the
        /// returned collection rather than by assigning a new one. MarshalAs Interface returns that
        /// collection as a COM interface pointer wrapped in a managed object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
        KernelOM.IRConcrBeamSpanNumbers Spans {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743814)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        /// RelativeCoordinates is a plain boolean passed straight through; nothing on the managed
        /// side converts X1 to X4 according to it.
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
        /// X1 to X4 are four independent doubles with no declared unit. The interface enforces no
        /// ordering between them and no bound against a span's Length.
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
        /// X2 keeps the two-step id pattern: 1610743819 here, then 1610743821 for X3 and 1610743823
        /// for X4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
        double X2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743819)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
        double X3 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743821)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// X4 is the last coordinate, and nothing in this interface ties a given Type to a subset
        /// of X1 to X4.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
        double X4 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743823)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Value1 to Value3 are set independently of each other and of the coordinates; there are
        /// three values against four positions.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
        double Value1 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743825)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
        double Value2 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743827)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Value3 is the last member, holding DispId 1610743829 and the final vtable slot, so a new
        /// member must be appended after it to keep existing slots in place.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
        double Value3 {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743829)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
