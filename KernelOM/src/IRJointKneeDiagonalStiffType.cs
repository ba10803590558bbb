/*
 * Diagonal stiffener side, valued 0 to 2 by position.
 */
namespace KernelOM
{
    public enum IRJointKneeDiagonalStiffType
    {
        I_JKDST_LEFT,
        I_JKDST_RIGHT,
        I_JKDST_DOUBLE
    }
}
