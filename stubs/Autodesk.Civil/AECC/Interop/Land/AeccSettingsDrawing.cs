// Stand-in for the CAD host's road API COM interop (Autodesk.AECC.Interop.Land): a drawing's drawing settings.
namespace Autodesk.AECC.Interop.Land
{
    public partial class AeccSettingsDrawing
    {
        public AeccSettingsUnitZone UnitZoneSettings { get; } = new AeccSettingsUnitZone();
    }
}
