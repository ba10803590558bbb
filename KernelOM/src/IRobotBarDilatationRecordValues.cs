/*
 * DIL is 0, and REL is explicitly set to 13.
 */
namespace KernelOM
{
    public enum IRobotBarDilatationRecordValues
    {
        I_BDRV_DIL,
        I_BDRV_REL = 13
    }
}
