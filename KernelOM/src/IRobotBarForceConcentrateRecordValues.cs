/*
 * FX to X take 0 to 6, ALPHA to REL take 8 to 13, OFFSET_Y is 21 and OFFSET_Z is 22; 7 and 14 to
 * 20 name no member.
 */
namespace KernelOM
{
    public enum IRobotBarForceConcentrateRecordValues
    {
        I_BFCRV_FX,
        I_BFCRV_FY,
        I_BFCRV_FZ,
        I_BFCRV_CX,
        I_BFCRV_CY,
        I_BFCRV_CZ,
        I_BFCRV_X,
        I_BFCRV_ALPHA = 8,
        I_BFCRV_BETA,
        I_BFCRV_GAMMA,
        I_BFCRV_LOC,
        I_BFCRV_GENERATE_CALC_NODE,
        I_BFCRV_REL,
        I_BFCRV_OFFSET_Y = 21,
        I_BFCRV_OFFSET_Z
    }
}
