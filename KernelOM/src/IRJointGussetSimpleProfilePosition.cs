/*
 * Profile position, with vertical as 0 and diagonal as 1.
 */
namespace KernelOM
{
    public enum IRJointGussetSimpleProfilePosition
    {
        I_JGSPP_VERTICAL,
        I_JGSPP_DIAGONAL
    }
}
