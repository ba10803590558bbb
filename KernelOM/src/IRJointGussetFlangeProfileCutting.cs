/*
 * Profile cutting, with I_JGFPC_CONTINUOUS as 0 and I_JGFPC_CUTTED as 1.
 */
namespace KernelOM
{
    public enum IRJointGussetFlangeProfileCutting
    {
        I_JGFPC_CONTINUOUS,
        I_JGFPC_CUTTED
    }
}
