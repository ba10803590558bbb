// Stand-in for the CAD host's road API (Autodesk.Civil): length units.
namespace Autodesk.Civil
{
    public enum LinearUnitType
    {
        Millimeter = 0,
        Centimeter = 1,
        Decimeter = 2,
        Meter = 3,
        Kilometer = 4,
        Inch = 5,
        Foot = 6,
        Yard = 7,
        Mile = 8,
    }
}
