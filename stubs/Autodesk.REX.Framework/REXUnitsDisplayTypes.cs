// Stand-in for the extension framework (Autodesk.REX.Framework): how a unit value is written.
namespace Autodesk.REX.Framework
{
    public enum REXUnitsDisplayTypes
    {
        TYPE_DECIMAL,
        TYPE_FRACTION
    }
}
