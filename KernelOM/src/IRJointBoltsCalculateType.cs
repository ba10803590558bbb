/*
 * Bolt calculation method, valued 0 and 1 in declaration order.
 */
namespace KernelOM
{
    public enum IRJointBoltsCalculateType
    {
        I_JBCT_CTICM,
        I_JBCT_SOCOTEC
    }
}
