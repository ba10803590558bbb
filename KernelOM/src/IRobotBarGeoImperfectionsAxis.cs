/*
 * Y is 0 and Z is 1, so the default value of this enum is Y even though Z is declared first.
 */
namespace KernelOM
{
    public enum IRobotBarGeoImperfectionsAxis
    {
        I_BGIA_Z = 1,
        I_BGIA_Y = 0
    }
}
