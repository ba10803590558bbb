/*
 * Gusset corner shape, valued 0 to 2 by position.
 */
namespace KernelOM
{
    public enum IRJointGussetCornersType
    {
        I_JGCT_ACUTE,
        I_JGCT_CUT_IN,
        I_JGCT_CUT_OUT
    }
}
