// Stand-in for the CAD host's road API COM interop (Autodesk.AECC.Interop.Land): a drawing's settings.
namespace Autodesk.AECC.Interop.Land
{
    public partial class AeccSettingsRoot
    {
        public AeccSettingsDrawing DrawingSettings { get; } = new AeccSettingsDrawing();
    }
}
