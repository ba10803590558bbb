/*
 * UNKNOWN is 0, so an unset value reads as unknown; the other members run from 1 to 5.
 */
namespace KernelOM
{
    public enum IRobotBarIntersectRelationship
    {
        I_BIR_UNKNOWN,
        I_BIR_NOT_INTERSECT,
        I_BIR_INTERSECT_MID_MID,
        I_BIR_INTERSECT_MID_END,
        I_BIR_INTERSECT_END_MID,
        I_BIR_INTERSECT_END_END
    }
}
