/*
 * Pattern choices for IRConcrSlabPatternOptions.ReinforcementType; since numbering starts at 1, 0
 * is unnamed.
 */
namespace KernelOM
{
    public enum IRConcrSlabRnfType
    {
        I_CSR_SLAB_RNF_BAR_ONLY = 1,
        I_CSR_SLAB_RNF_NET_ONLY = 2,
        I_CSR_SLAB_RNF_BAR_AND_NET = 3
    }
}
