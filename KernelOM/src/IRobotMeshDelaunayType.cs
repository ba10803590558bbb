/*
 * Codes 1 to 3, where value 3 is named for both methods.
 */
namespace KernelOM
{
    public enum IRobotMeshDelaunayType
    {
        I_MDT_DELAUNAY = 1,
        I_MDT_KANG = 2,
        I_MDT_DELAUNAY_AND_KANG = 3
    }
}
