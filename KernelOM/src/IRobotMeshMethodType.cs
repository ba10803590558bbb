/*
 * Two mesh method codes, 1 and 2; zero is unnamed.
 */
namespace KernelOM
{
    public enum IRobotMeshMethodType
    {
        I_MMT_DELAUNAY = 1,
        I_MMT_COONS = 2
    }
}
