/*
 * Fourteen component kinds valued 0 to 13 by position, so inserting a member shifts every later
 * value; for example, I_JCMT_SPLICE is 12.
 */
namespace KernelOM
{
    public enum IRJointComponentType
    {
        I_JCMT_BEAM_MAIN,
        I_JCMT_BEAM_ANGLES,
        I_JCMT_BEAM_SEATS,
        I_JCMT_KNEE,
        I_JCMT_TUBE_FLANGE,
        I_JCMT_TUBE_DIAGONALS,
        I_JCMT_GUSSET,
        I_JCMT_COLUMN_C,
        I_JCMT_COLUMN_B_MAIN,
        I_JCMT_COLUMN_B_WEDGE,
        I_JCMT_COLUMN_B_ANGLE,
        I_JCMT_BEAM_SEATS_T,
        I_JCMT_SPLICE,
        I_JCMT_TIE
    }
}
