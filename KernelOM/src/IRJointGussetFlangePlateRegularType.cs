/*
 * Plate shape flag, with regular as 0 and irregular as 1.
 */
namespace KernelOM
{
    public enum IRJointGussetFlangePlateRegularType
    {
        I_JGFPRT_REGULAR,
        I_JGFPRT_IRREGULAR
    }
}
