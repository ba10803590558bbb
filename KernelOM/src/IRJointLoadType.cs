/*
 * Load source starting at 1, with I_JLT_ROBOT_FORCES as 1 and I_JLT_MANUAL_FORCES as 2, so 0 has
 * no name.
 */
namespace KernelOM
{
    public enum IRJointLoadType
    {
        I_JLT_ROBOT_FORCES = 1,
        I_JLT_MANUAL_FORCES
    }
}
