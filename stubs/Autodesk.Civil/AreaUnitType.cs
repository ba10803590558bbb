// Stand-in for the CAD host's road API (Autodesk.Civil): area units.
namespace Autodesk.Civil
{
    public enum AreaUnitType
    {
        SquareMeter = 0,
        SquareFoot = 1,
        Hectare = 2,
        Acre = 3,
    }
}
