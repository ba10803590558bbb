/*
 * Integer codes 0 and 1 naming two plastic behaviors for materials.
 */
namespace KernelOM
{
    public enum IRobotMaterialElasticType
    {
        I_MET_PERFECTLY_PLASTIC = 0,
        I_MET_PLASTIC_WITH_HARDENING = 1
    }
}
