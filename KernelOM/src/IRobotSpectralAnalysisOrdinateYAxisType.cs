namespace KernelOM
{
/// <summary>
/// Names three Y-axis kinds with explicit values 0, 1 and 2.
/// </summary>
public enum IRobotSpectralAnalysisOrdinateYAxisType
{
    I_SAOYAT_VELOCITY = 0,
    I_SAOYAT_ACCELERATION = 1,
    I_SAOYAT_EXCITATION = 2
}
}
