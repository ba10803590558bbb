namespace KernelOM
{
/// <summary>
/// Names three X-axis kinds with explicit values 0, 1 and 2.
/// </summary>
public enum IRobotSpectralAnalysisAbscissaXAxisType
{
    I_SAAXAT_PERIOD = 0,
    I_SAAXAT_PULSATION = 1,
    I_SAAXAT_FREQUENCY = 2
}
}
