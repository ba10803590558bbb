/*
 * Column web calculation method, valued 0 and 1 in declaration order.
 */
namespace KernelOM
{
    public enum IRJointColumnWebCalculateType
    {
        I_JCWCT_CTICM,
        I_JCWCT_CM66
    }
}
