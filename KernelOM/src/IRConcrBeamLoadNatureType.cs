/*
 * Enumerates five load natures, numbered 1 to 5, shared by the linear and point beam load
 * interfaces.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrBeamLoadNatureType {
        
        I_BLN_BEAM_NATURE_DEAD = 1,
        
        I_BLN_BEAM_NATURE_LIVE = 2,
        
        I_BLN_BEAM_NATURE_WIND = 3,
        
        I_BLN_BEAM_NATURE_SNOW = 4,
        
        I_BLN_BEAM_NATURE_SEISMIC = 5,
    }
}
