/*
 * IN_THE_AXIS is 0, the default; INCREASE_LENGTH is 1 and REDUCE_LENGTH is 2.
 */
namespace KernelOM
{
    public enum IRobotBarOffsetMemberLength
    {
        I_BOML_IN_THE_AXIS,
        I_BOML_INCREASE_LENGTH,
        I_BOML_REDUCE_LENGTH
    }
}
