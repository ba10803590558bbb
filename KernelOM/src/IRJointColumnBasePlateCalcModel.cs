/*
 * Plate calculation model with plastic as 0 and elastic as 1, which is the reverse of
 * IRJointColumnBaseCalcModelType.
 */
namespace KernelOM
{
    public enum IRJointColumnBasePlateCalcModel
    {
        I_JCBPCM_PLASTIC,
        I_JCBPCM_ELASTIC
    }
}
