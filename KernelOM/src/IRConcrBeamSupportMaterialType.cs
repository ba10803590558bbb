/*
 * Enumerates two support materials, numbered 1 and 2, for MaterialType.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrBeamSupportMaterialType {
        
        I_BSM_BEAM_SUPPORT_CONCRETE = 1,
        
        I_BSM_BEAM_SUPPORT_MASONRY = 2,
    }
}
