/*
 * Forcing ratio codes 1 to 5; a default zero matches no name.
 */
namespace KernelOM
{
    public enum IRobotMeshForcingRatio
    {
        I_MFR_NONE = 1,
        I_MFR_ANY = 2,
        I_MFR_PROPOSED = 3,
        I_MFR_RECOMMENDED = 4,
        I_MFR_FORCED = 5
    }
}
