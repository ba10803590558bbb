/*
 * Connector kind, with bolts as 0 and welds as 1.
 */
namespace KernelOM
{
    public enum IRJointConnectorsType
    {
        I_JCT_BOLTS = 0,
        I_JCT_WELDS
    }
}
