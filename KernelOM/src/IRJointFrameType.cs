/*
 * Frame type, with braced as 0 and sway as 1.
 */
namespace KernelOM
{
    public enum IRJointFrameType
    {
        I_JFT_BRACED,
        I_JFT_SWAY
    }
}
