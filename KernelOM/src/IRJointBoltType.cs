/*
 * Bolt type, with I_JBT_NORMAL as 0 and I_JBT_HIGH_TENSION as 1.
 */
namespace KernelOM
{
    public enum IRJointBoltType
    {
        I_JBT_NORMAL,
        I_JBT_HIGH_TENSION
    }
}
