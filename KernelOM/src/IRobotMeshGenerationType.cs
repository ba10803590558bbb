/*
 * Mesh generation codes 1 to 3; zero matches no name.
 */
namespace KernelOM
{
    public enum IRobotMeshGenerationType
    {
        I_MGT_AUTOMATIC = 1,
        I_MGT_USER = 2,
        I_MGT_ELEMENT_SIZE = 3
    }
}
