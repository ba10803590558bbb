/*
 * Knee fixing, with welded as 0 and bolted as 1, the reverse of IRJointGussetFixType.
 */
namespace KernelOM
{
    public enum IRJointKneeFixType
    {
        I_JKFT_WELDED,
        I_JKFT_BOLTED
    }
}
