// Stand-in for the CAD host's road API (Autodesk.Civil): volume units.
namespace Autodesk.Civil
{
    public enum VolumeUnitType
    {
        CubicMeter = 0,
        CubicFoot = 1,
        CubicYard = 2,
    }
}
