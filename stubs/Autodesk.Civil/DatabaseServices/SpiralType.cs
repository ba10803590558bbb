// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the spiral definitions.
namespace Autodesk.Civil.DatabaseServices
{
    public enum SpiralType
    {
        Clothoid = 0,
    }
}
