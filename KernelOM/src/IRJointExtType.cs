/*
 * Extension mode for IRJointConnectionServer.SetExt, with I_EXT_NONE as 0 and I_EXT_ANGLE2BEAM as
 * 1.
 */
namespace KernelOM
{
    public enum IRJointExtType
    {
        I_EXT_NONE,
        I_EXT_ANGLE2BEAM
    }
}
