/*
 * Joint kinds passed to IRJointConnectionServer.Create, where explicit values leave gaps.
 */
namespace KernelOM
{
    public enum IRJointConnectionType
    {
        I_JCT_KNEE_BOLTED,
        I_JCT_KNEE_WELDED,
        I_JCT_ANGLE,
        I_JCT_TRNS,
        /// <summary>
        /// After I_JCT_TRNS at 3 the numbering jumps to 5, so no member has the value 4.
        /// </summary>
        I_JCT_COL_PINNED = 5,
        I_JCT_COL_FIXED,
        I_JCT_COL_CONCR,
        I_JCT_TUBE,
        I_JCT_UNKNOWN = -1,
        /// <summary>
        /// Without the explicit 9, this member would follow -1 as 0 and share its value with
        /// I_JCT_KNEE_BOLTED; the run continues up to I_JCT_TIE at 15.
        /// </summary>
        I_JCT_GUSSET_SIMPLE = 9,
        I_JCT_GUSSET_CROSS,
        I_JCT_GUSSET_FLANGE,
        I_JCT_BEAM_GIRDER,
        I_JCT_BEAM_COLUMN,
        I_JCT_SPLICE,
        I_JCT_TIE
    }
}
