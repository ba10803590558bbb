/*
 * Enumerates three support types, numbered 1 to 3, for IRConcrBeamSupport.Type.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrBeamSupportType {
        
        IBST_BEAM_SUPPORT_PINNED = 1,
        
        IBST_BEAM_SUPPORT_FIXED = 2,
        
        IBST_BEAM_SUPPORT_SWAY = 3,
    }
}
