/*
 * Column-base stiffener choice, running from none at 0 to trapezoid at 3.
 */
namespace KernelOM
{
    public enum IRJointFixedColumnBaseStiffType
    {
        I_JFCBST_NONE,
        I_JFCBST_SIMPLE,
        I_JFCBST_COMPLEX,
        I_JFCBST_TRAPEZOID
    }
}
