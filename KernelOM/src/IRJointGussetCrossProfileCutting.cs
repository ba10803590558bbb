/*
 * Gusset cross profile cutting option, valued 0 to 2.
 */
namespace KernelOM
{
    public enum IRJointGussetCrossProfileCutting
    {
        I_JGCPC_CONTINUE_LEFTUPPER_RIGHTLOWER,
        I_JGCPC_CONTINUE_LEFTLOWER_RIGHTUPPER,
        I_JGCPC_ALL_CUTTED
    }
}
