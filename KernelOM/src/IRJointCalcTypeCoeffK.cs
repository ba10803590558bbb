/*
 * Three coefficient-K modes, valued 0, 1 and 2 in declaration order.
 */
namespace KernelOM
{
    public enum IRJointCalcTypeCoeffK
    {
        I_JCT_COEFF_K_1_5,
        I_JCT_COEFF_K_AUTOMATIC,
        I_JCT_COEFF_K_MANUAL
    }
}
