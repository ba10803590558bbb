/*
 * Eight CEB failure checks valued 0 to 7, where names 0 to 3 carry TENSION and 4 to 7 carry SHEAR;
 * IRJointFixedColumnBase switches each one on and queries it by this value.
 */
namespace KernelOM
{
    public enum IRJointColumnBaseCEBFailureType
    {
        I_JCBFT_CEB_TENSION_STEEL_FAILURE,
        I_JCBFT_CEB_TENSION_PULL_OUT_FAILURE,
        I_JCBFT_CEB_TENSION_CONCRETE_CONE_FAILURE,
        I_JCBFT_CEB_TENSION_SPLITTING_FAILURE,
        I_JCBFT_CEB_SHEAR_STEEL_FAILURE,
        I_JCBFT_CEB_SHEAR_WITH_LEVER_ARM,
        I_JCBFT_CEB_SHEAR_CONCRETE_PRY_OUT_FAILURE,
        I_JCBFT_CEB_SHEAR_CONCRETE_EDGE_FAILURE
    }
}
