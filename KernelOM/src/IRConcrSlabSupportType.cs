/*
 * Support kinds passed to IRConcrSlabWizard.AddWallSupport; since numbering starts at 1, 0 is
 * unnamed.
 */
namespace KernelOM
{
    public enum IRConcrSlabSupportType
    {
        I_CSS_SLAB_SUPPORT_PINNED = 1,
        I_CSS_SLAB_SUPPORT_FIXED = 2
    }
}
