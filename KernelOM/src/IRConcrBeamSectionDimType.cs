/*
 * Enumerates 28 section dimensions, numbered 1 to 28 without gaps, used as the key of the Dim
 * indexer on IRConcrBeamSegment. The integer value, not the name, is what crosses to the COM
 * object, so existing numbers must not be renumbered.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrBeamSectionDimType {
        
        I_BSD_BEAM_SECTION_DIM_L = 1,
        
        I_BSD_BEAM_SECTION_DIM_H1 = 2,
        
        I_BSD_BEAM_SECTION_DIM_H2 = 3,
        
        I_BSD_BEAM_SECTION_DIM_OFFY1 = 4,
        
        I_BSD_BEAM_SECTION_DIM_OFFY2 = 5,
        
        I_BSD_BEAM_SECTION_DIM_OFFZ1 = 6,
        
        I_BSD_BEAM_SECTION_DIM_OFFZ2 = 7,
        
        I_BSD_BEAM_SECTION_DIM_B = 8,
        
        I_BSD_BEAM_SECTION_DIM_EL1 = 9,
        
        I_BSD_BEAM_SECTION_DIM_EL2 = 10,
        
        I_BSD_BEAM_SECTION_DIM_PL = 11,
        
        I_BSD_BEAM_SECTION_DIM_RL = 12,
        
        I_BSD_BEAM_SECTION_DIM_HG1 = 13,
        
        I_BSD_BEAM_SECTION_DIM_BG1 = 14,
        
        I_BSD_BEAM_SECTION_DIM_HG2 = 15,
        
        I_BSD_BEAM_SECTION_DIM_BG2 = 16,
        
        I_BSD_BEAM_SECTION_DIM_ER1 = 17,
        
        I_BSD_BEAM_SECTION_DIM_ER2 = 18,
        
        I_BSD_BEAM_SECTION_DIM_PR = 19,
        
        I_BSD_BEAM_SECTION_DIM_RR = 20,
        
        I_BSD_BEAM_SECTION_DIM_HG3 = 21,
        
        I_BSD_BEAM_SECTION_DIM_BG3 = 22,
        
        I_BSD_BEAM_SECTION_DIM_HG4 = 23,
        
        I_BSD_BEAM_SECTION_DIM_BG4 = 24,
        
        /// <summary>
        /// PL_CALC and PR_CALC sit at 25 and 26, apart from PL (11) and PR (19), so code walking
        /// the numeric range must not assume that related names are adjacent.
        /// </summary>
        I_BSD_BEAM_SECTION_DIM_PL_CALC = 25,
        
        I_BSD_BEAM_SECTION_DIM_PR_CALC = 26,
        
        /// <summary>
        /// CL and CR close the list at 27 and 28; a new entry at 29 would leave every existing
        /// number unchanged.
        /// </summary>
        I_BSD_BEAM_SECTION_DIM_CL = 27,
        
        I_BSD_BEAM_SECTION_DIM_CR = 28,
    }
}
