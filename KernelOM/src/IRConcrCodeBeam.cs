/*
 * Declares a COM dual interface with two methods. One runs Verification on an IRConcrBeam, given
 * an RConcrCodeReport; the other asks whether a given IRConcrCodeBeamCommand is enabled.
 */
namespace KernelOM {
    using System.Runtime;
    using System.Runtime.InteropServices;


    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("9E34C5DF-09A9-4708-A8E8-2DAFE11172AE")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDual | System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    public interface IRConcrCodeBeam {
        
        /// <summary>
        /// Both arguments pass one way as COM interface pointers, and the result is a bool. A
        /// failing HRESULT from the COM side is raised as an exception rather than returned as
        /// false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743808)]
        bool Verification(
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.IRConcrBeam _beam, 
                    [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] KernelOM.RConcrCodeReport _report);
        
        /// <summary>
        /// The command crosses as its integer value, 1 for its only member, I_CCBC_BM_VERIFICATION.
        /// Nothing here makes Verification depend on the answer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610743809)]
        bool IsCommandEnabled(
                    [System.Runtime.InteropServices.In()] KernelOM.IRConcrCodeBeamCommand _command);
    }
}
