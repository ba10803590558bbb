/*
 * Twenty-two element-type values, numbered 0 to 21 purely by position.
 */
namespace KernelOM
{
    public enum IRJointElementType
    {
        I_JET_R_ANGLES_WEB,
        I_JET_R_ANGLES_FLANGE,
        I_JET_R_STIFF_SHORT,
        I_JET_R_STIFF_LONG,
        I_JET_R_SEATS,
        I_JET_R_SEATS_ANGLES,
        I_JET_R_PLATES,
        I_JET_L_ANGLES_R_ANGLES_WEB,
        I_JET_L_STIFF_SHORT_R_STIFF_SHORT,
        I_JET_L_STIFF_SHORT_R_STIFF_LONG,
        I_JET_L_STIFF_LONG_R_STIFF_SHORT,
        I_JET_L_STIFF_LONG_R_STIFF_LONG,
        I_JET_L_SEATS_R_SEATS,
        I_JET_L_SEATS_R_SEATS_ANGLES,
        I_JET_L_SEATS_ANGLES_R_SEATS,
        I_JET_L_SEATS_ANGLES_R_SEATS_ANGLES,
        /// <summary>
        /// Its position fixes this value at 16, so inserting any member above it renumbers it and
        /// every later member.
        /// </summary>
        I_JET_R_PLATES_WEB,
        I_JET_R_SEATS_PLATES,
        I_JET_L_PLATES_R_PLATES_WEB,
        I_JET_L_SEATS_PLATES_R_SEATS_PLATES,
        I_JET_L_SEATS_PLATES_R_SEATS,
        I_JET_L_SEATS_R_SEATS_PLATES
    }
}
