/*
 * Values start at 1 (LENGTH) and run to 5, so the default 0 names no member.
 */
namespace KernelOM
{
    public enum IRobotBarEndBracketDataValue
    {
        I_BEBDV_LENGTH = 1,
        I_BEBDV_HEIGHT,
        I_BEBDV_WIDTH,
        I_BEBDV_THICKNESS_1,
        I_BEBDV_THICKNESS_2
    }
}
