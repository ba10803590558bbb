// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the turning side of a spiral.
namespace Autodesk.Civil.DatabaseServices
{
    public enum SpiralDirectionType
    {
        DirectionLeft = 0,
        DirectionRight = 1,
    }
}
