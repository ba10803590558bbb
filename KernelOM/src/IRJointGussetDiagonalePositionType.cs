/*
 * Four diagonal position options, valued 0 to 3 by position.
 */
namespace KernelOM
{
    public enum IRJointGussetDiagonalePositionType
    {
        I_JGDPT_LONG_FLANGE,
        I_JGDPT_SHORT_FLANGE,
        I_JGDPT_LONG_FLANGE_INV,
        I_JGDPT_SHORT_FLANGE_INV
    }
}
