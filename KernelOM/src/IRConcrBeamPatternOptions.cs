/*
 * Declares a COM dual interface holding one read-write boolean option, SpanBySpan. Both get and
 * set go through the runtime wrapper to the COM object behind the reference.
 */
namespace KernelOM {
    using System.Runtime;
    using System.Runtime.InteropServices;


    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("46723F1C-6950-4B7D-B506-721F3FFB4961")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamPatternOptions {
        
        /// <summary>
        /// The getter and setter share DispId 1610743808, so late-bound IDispatch callers reach
        /// both through one id, told apart by whether they get or put the property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        bool SpanBySpan {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            get;
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
    }
}
