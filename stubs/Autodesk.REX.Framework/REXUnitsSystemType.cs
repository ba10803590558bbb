// Stand-in for the extension framework (Autodesk.REX.Framework): the unit system (every spelling the parts use).
namespace Autodesk.REX.Framework
{
    public enum REXUnitsSystemType
    {
        eMetric,
        eImperial,
        Metric = eMetric,
        IMPERIAL = eImperial
    }
}
