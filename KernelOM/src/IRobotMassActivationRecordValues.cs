/*
 * Named integer codes for mass activation record values, with 5 skipped.
 */
namespace KernelOM
{
    public enum IRobotMassActivationRecordValues
    {
        I_MARV_INPUT_DIR_X = 0,
        I_MARV_INPUT_DIR_Y = 1,
        I_MARV_INPUT_DIR_Z = 2,
        I_MARV_FACTOR = 3,
        I_MARV_CASE_NUM = 4,
        I_MARV_ACTIVATION_DIR = 6,
        I_MARV_SIGN = 7
    }
}
