/*
 * MX to MZ are 0 to 2, and ALPHA, BETA and GAMMA take 8 to 10.
 */
namespace KernelOM
{
    public enum IRobotBarMomentDistributedRecordValues
    {
        I_BMDRV_MX,
        I_BMDRV_MY,
        I_BMDRV_MZ,
        I_BMDRV_ALPHA = 8,
        I_BMDRV_BETA,
        I_BMDRV_GAMMA
    }
}
