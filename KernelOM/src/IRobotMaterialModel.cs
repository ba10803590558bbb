/*
 * Codes 0 to 4 selecting a material model, with elastic being zero.
 */
namespace KernelOM
{
    public enum IRobotMaterialModel
    {
        I_MM_ELASTIC = 0,
        I_MM_HUBER_MISES = 1,
        I_MM_DRUCKER_PRAGER = 2,
        I_MM_RANKIN = 3,
        I_MM_MOHR_COULOMB = 4
    }
}
