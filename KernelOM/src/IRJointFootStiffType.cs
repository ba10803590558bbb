/*
 * Values start at 1 and run to 8, so the default value 0 matches no member.
 */
namespace KernelOM
{
    public enum IRJointFootStiffType
    {
        I_JFST_1 = 1,
        I_JFST_2,
        I_JFST_3,
        I_JFST_4,
        I_JFST_5,
        I_JFST_6,
        I_JFST_7,
        I_JFST_8
    }
}
