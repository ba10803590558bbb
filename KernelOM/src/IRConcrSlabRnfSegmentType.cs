/*
 * Segment choices for IRConcrSlabPatternOptions.ReinforcementSegment; since numbering starts at 1,
 * 0 is unnamed.
 */
namespace KernelOM
{
    public enum IRConcrSlabRnfSegmentType
    {
        I_SRS_SLAB_SEG_SINGLE = 1,
        I_SRS_SLAB_SEG_ENTIRE = 2
    }
}
