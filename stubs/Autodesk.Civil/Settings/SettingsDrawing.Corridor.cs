// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the drawing settings.
namespace Autodesk.Civil.Settings
{
    public partial class SettingsDrawing
    {
        public SettingsDrawing()
        {
            UnitZoneSettings = new SettingsUnitZone();
            AmbientSettings = new SettingsAmbient();
        }

        public SettingsUnitZone UnitZoneSettings { get; private set; }

        public SettingsAmbient AmbientSettings { get; private set; }
    }
}
