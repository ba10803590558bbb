// Stand-in for the CAD host's road API.
namespace Autodesk.Civil.Settings
{
    public partial class SettingsDrawing
    {
    }
}
