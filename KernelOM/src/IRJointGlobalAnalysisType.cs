/*
 * Global analysis kind, valued 0 to 2 by position.
 */
namespace KernelOM
{
    public enum IRJointGlobalAnalysisType
    {
        I_JGAT_ELASTIC,
        I_JGAT_ELASTIC_PLASTIC,
        I_JGAT_RIGID_PLASTIC
    }
}
