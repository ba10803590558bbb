namespace KernelOM
{
/// <summary>
/// Two named solver-method values with explicit numbers 3 and 4.
/// </summary>
public enum IRobotSparseMSolverMethod
{
    I_SMSM_NDM = 3,
    I_SMSM_MDA = 4
}
}
