/*
 * Mesh access codes 1 to 3; a default zero names no member.
 */
namespace KernelOM
{
    public enum IRobotMeshAccessType
    {
        I_MAT_SURFACE_AND_VOLUMETRIC = 1,
        I_MAT_SURFACE_ONLY = 2,
        I_MAT_VOLUMETRIC_ONLY = 3
    }
}
