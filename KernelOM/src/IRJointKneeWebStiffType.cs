/*
 * Web stiffener kind, running from none at 0 to diagonal at 2.
 */
namespace KernelOM
{
    public enum IRJointKneeWebStiffType
    {
        I_JKWST_NONE,
        I_JKWST_PLATE,
        I_JKWST_DIAG
    }
}
