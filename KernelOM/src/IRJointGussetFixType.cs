/*
 * Gusset fixing, with bolted as 0 and welded as 1; IRJointKneeFixType orders these the other way.
 */
namespace KernelOM
{
    public enum IRJointGussetFixType
    {
        I_JGFT_BOLTED,
        I_JGFT_WELDED
    }
}
