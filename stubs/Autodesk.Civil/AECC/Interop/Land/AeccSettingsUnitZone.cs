// Stand-in for the CAD host's road API COM interop (Autodesk.AECC.Interop.Land): a drawing's units (metres unless set).
namespace Autodesk.AECC.Interop.Land
{
    public partial class AeccSettingsUnitZone
    {
        public AeccDrawingUnitType DrawingUnits { get; set; } = AeccDrawingUnitType.aeccDrawingUnitTypeMeters;
    }
}
