/*
 * Codes 1 to 4 for unloading methods; none of them equals zero.
 */
namespace KernelOM
{
    public enum IRobotMaterialElasticUnloadingMethod
    {
        I_MEUM_ELASTIC = 1,
        I_MEUM_PLASTIC = 2,
        I_MEUM_DAMAGE = 3,
        I_MEUM_MIXED = 4
    }
}
