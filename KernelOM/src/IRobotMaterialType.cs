/*
 * Material type codes; CONCRETE is 2 even though it is listed after TIMBER.
 */
namespace KernelOM
{
    public enum IRobotMaterialType
    {
        I_MT_ALL = 0,
        I_MT_STEEL = 1,
        I_MT_ALUMINIUM = 3,
        I_MT_TIMBER = 4,
        I_MT_CONCRETE = 2,
        I_MT_OTHER = 5
    }
}
