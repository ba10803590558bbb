/*
 * Enumerates two cracking states, numbered 1 and 2, for the story option Cracking.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrBeamCrackingType {
        
        I_BCT_BEAM_NON_CRACKED = 1,
        
        I_BCT_BEAM_CRACKED = 2,
    }
}
