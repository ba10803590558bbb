/*
 * Enumerates twelve section types, numbered 1 to 12, in three groups of four by the NG, LG and RG
 * prefixes, each group cycling through NP, LP, RP and BP. Used as IRConcrBeamSegment.SectionType.
 */
namespace KernelOM {
    using System.Runtime;


    public enum IRConcrBeamSectionType {
        
        I_CBS_BEAM_SECTION_NG_NP = 1,
        
        I_CBS_BEAM_SECTION_NG_LP = 2,
        
        I_CBS_BEAM_SECTION_NG_RP = 3,
        
        I_CBS_BEAM_SECTION_NG_BP = 4,
        
        I_CBS_BEAM_SECTION_LG_NP = 5,
        
        I_CBS_BEAM_SECTION_LG_LP = 6,
        
        I_CBS_BEAM_SECTION_LG_RP = 7,
        
        I_CBS_BEAM_SECTION_LG_BP = 8,
        
        I_CBS_BEAM_SECTION_RG_NP = 9,
        
        I_CBS_BEAM_SECTION_RG_LP = 10,
        
        I_CBS_BEAM_SECTION_RG_RP = 11,
        
        I_CBS_BEAM_SECTION_RG_BP = 12,
    }
}
