/*
 * PLATES is 1 and SECTION is 2, so the default 0 names no member.
 */
namespace KernelOM
{
    public enum IRobotBarEndBracketType
    {
        I_BEBT_PLATES = 1,
        I_BEBT_SECTION
    }
}
