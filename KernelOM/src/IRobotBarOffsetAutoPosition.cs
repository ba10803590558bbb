/*
 * Values run from 0 (I_BOAP_0_0) to 8 in declaration order, and 0 is also the default.
 */
namespace KernelOM
{
    public enum IRobotBarOffsetAutoPosition
    {
        I_BOAP_0_0,
        I_BOAP_VPY_VPZ,
        I_BOAP_0_VPZ,
        I_BOAP_VY_VPZ,
        I_BOAP_VPY_0,
        I_BOAP_VY_0,
        I_BOAP_VPY_VZ,
        I_BOAP_0_VZ,
        I_BOAP_VY_VZ
    }
}
