/*
 * Declares a COM dual interface holding one read-write option, Cracking, of type
 * IRConcrBeamCrackingType, forwarded to the COM object through the runtime wrapper.
 */
namespace KernelOM {
    using System.Runtime;
    using System.Runtime.InteropServices;


    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("634B4210-9674-44A3-B28A-8C00C4415438")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrBeamStoryOptions {
        
        /// <summary>
        /// Cracking accepts IRConcrBeamCrackingType values 1 and 2. An enum variable left at its
        /// default 0 matches neither, and nothing in this declaration stops it from being passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        KernelOM.IRConcrBeamCrackingType Cracking {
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
