/*
 * Column-base plate selector, valued 0 to 2, used as the key for IRJointFixedColumnBase's
 * material-name getter and setter.
 */
namespace KernelOM
{
    public enum IRJointColumnBElementType
    {
        I_JCBET_BASE_PLATE,
        I_JCBET_FOOT_PLATE,
        I_JCBET_UPPER_PLATE
    }
}
