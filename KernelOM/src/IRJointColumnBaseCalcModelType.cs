/*
 * Column-base calculation model, with elastic as 0 and plastic as 1.
 */
namespace KernelOM
{
    public enum IRJointColumnBaseCalcModelType
    {
        I_JCBCMT_ELASTIC_MODEL,
        I_JCBCMT_PLASTIC_MODEL
    }
}
