/*
 * Codes 1 to 3, ordered from often to never.
 */
namespace KernelOM
{
    public enum IRobotMeshImplementDegree
    {
        I_MID_OFTEN = 1,
        I_MID_RARELY = 2,
        I_MID_NEVER = 3
    }
}
