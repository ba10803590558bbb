// Stand-in for the BIM host's API (Autodesk.Revit.DB): the units a quantity is shown in.
namespace Autodesk.Revit.DB
{
    public enum DisplayUnitType
    {
        DUT_METERS,
        DUT_CENTIMETERS,
        DUT_MILLIMETERS,
        DUT_DECIMETERS,
        DUT_METERS_CENTIMETERS,
        DUT_DECIMAL_FEET,
        DUT_FEET_FRACTIONAL_INCHES,
        DUT_DECIMAL_INCHES,
        DUT_FRACTIONAL_INCHES,
        DUT_DECIMAL_DEGREES
    }
}
