/*
 * Enumerates six linear load kinds, numbered 1 to 6, used as the Type of IRConcrBeamLinearLoad.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrBeamLinearLoadType {
        
        I_LLT_BEAM_LOAD_SELF_WEIGHT = 1,
        
        I_LLT_BEAM_LOAD_UNIFORM = 2,
        
        I_LLT_BEAM_LOAD_CONTINUOUS = 3,
        
        I_LLT_BEAM_LOAD_TRAPEZOIDAL1 = 4,
        
        I_LLT_BEAM_LOAD_TRAPEZOIDAL2 = 5,
        
        I_LLT_BEAM_LOAD_TRAPEZOIDAL3 = 6,
    }
}
