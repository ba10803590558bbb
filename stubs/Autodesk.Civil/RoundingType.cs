// Stand-in for the CAD host's road API (Autodesk.Civil): how a displayed value is rounded.
namespace Autodesk.Civil
{
    public enum RoundingType
    {
        NearestHundredthOrSixtyFourth,
        RoundDown,
        RoundUp
    }
}
