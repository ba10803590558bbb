/*
 * Foot bolt arrangement, valued 0 to 2 by position.
 */
namespace KernelOM
{
    public enum IRJointFootBoltsArrangement
    {
        I_JFBA_2VERT,
        I_JFBA_2HOR,
        I_JFBA_4COMB
    }
}
