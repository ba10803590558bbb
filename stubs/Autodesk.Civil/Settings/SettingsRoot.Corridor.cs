// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the settings of a document.
namespace Autodesk.Civil.Settings
{
    public partial class SettingsRoot
    {
        public SettingsRoot()
        {
            DrawingSettings = new SettingsDrawing();
        }

        public SettingsDrawing DrawingSettings { get; private set; }
    }
}
