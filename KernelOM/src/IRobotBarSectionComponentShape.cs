namespace KernelOM
{
    public enum IRobotBarSectionComponentShape
    {
        /// <summary>
        /// UNDEFINED is 0, the default value of the enum.
        /// </summary>
        I_BSCS_UNDEFINED,
        I_BSCS_C,
        I_BSCS_I,
        I_BSCS_L
    }
}
