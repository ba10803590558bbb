// Stand-in for the CAD host's road API COM interop (Autodesk.AECC.Interop.Land): the units of a drawing.
namespace Autodesk.AECC.Interop.Land
{
    public enum AeccDrawingUnitType
    {
        aeccDrawingUnitTypeMeters,
        aeccDrawingUnitTypeImperialInternational,
        aeccDrawingUnitTypeImperialUS
    }
}
