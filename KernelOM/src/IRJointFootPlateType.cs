/*
 * Foot plate kind, with none as 0, weld as 1 and angle as 2.
 */
namespace KernelOM
{
    public enum IRJointFootPlateType
    {
        I_JFPT_NONE,
        I_JFPT_WELD,
        I_JFPT_ANGLE
    }
}
