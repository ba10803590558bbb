/*
 * NONE is 0, the default; LEFT is 1 and RIGHT is 2.
 */
namespace KernelOM
{
    public enum IRobotBarSectionConcreteCutsPosition
    {
        I_BSCCP_NONE,
        I_BSCCP_LEFT,
        I_BSCCP_RIGHT
    }
}
