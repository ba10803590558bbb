/*
 * Ten knee material slots valued 0 to 9 by position; for example, I_JKM_TENSION_PLATE_UPPER is 8.
 */
namespace KernelOM
{
    public enum IRJointKneeMaterials
    {
        I_JKM_PLATE,
        I_JKM_PLATE_LEFT,
        I_JKM_FLAN_PLATE_UPPER,
        I_JKM_FLAN_PLATE_LOWER,
        I_JKM_WEB_COLUMN_STIFF_H_UPPER,
        I_JKM_WEB_COLUMN_STIFF_H_LOWER,
        I_JKM_WEB_BEAM_STIFF_V_UPPER,
        I_JKM_WEB_BEAM_STIFF_V_LOWER,
        I_JKM_TENSION_PLATE_UPPER,
        I_JKM_TENSION_PLATE_LOWER
    }
}
