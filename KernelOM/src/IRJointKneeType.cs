/*
 * Knee layout, valued 0 to 2 by position.
 */
namespace KernelOM
{
    public enum IRJointKneeType
    {
        I_JKT_BEAM2BEAM,
        I_JKT_BEAM2COLUMN,
        I_JKT_BEAM2COLUMN_CONTINUE
    }
}
