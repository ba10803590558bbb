/*
 * Threaded or unthreaded shear portion, valued 0 and 1 in declaration order.
 */
namespace KernelOM
{
    public enum IRJointBoltShearPortion
    {
        I_JBSP_THREADED,
        I_JBSP_UNTHREADED
    }
}
