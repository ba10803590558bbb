/*
 * Knee reinforcement kind, running from none at 0 to bracket at 2.
 */
namespace KernelOM
{
    public enum IRJointKneeReinfType
    {
        I_JKRT_NONE,
        I_JKRT_STIFF,
        I_JKRT_BRACKET
    }
}
