/*
 * Connection definition mode, with in-structure as 0 and standalone as 1.
 */
namespace KernelOM
{
    public enum IRJointConnectionDefType
    {
        I_JCDT_IN_STRUCTURE,
        I_JCDT_STANDALONE
    }
}
