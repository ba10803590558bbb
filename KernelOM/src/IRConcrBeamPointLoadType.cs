/*
 * Enumerates five point load kinds, numbered 1 to 5, used as the Type of IRConcrBeamPointLoad.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrBeamPointLoadType {
        
        I_PLT_BEAM_LOAD_FORCE = 1,
        
        I_PLT_BEAM_LOAD_MOMENT = 2,
        
        I_PLT_BEAM_LOAD_AXIAL_FORCE = 3,
        
        I_PLT_BEAM_LOAD_TORSION_MOMENT = 4,
        
        I_PLT_BEAM_LOAD_UNIFORM_TORSION_MOMENT = 5,
    }
}
