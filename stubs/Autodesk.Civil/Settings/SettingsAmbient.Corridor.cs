// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the ambient (display unit) settings.
namespace Autodesk.Civil.Settings
{
    public partial class SettingsAmbient
    {
        /// <summary>
        /// Units start at their enum defaults, unlike the host, where the drawing's settings supply
        /// them.
        /// </summary>
        public SettingsAmbient()
        {
            Angle = new SettingsUnit<AngleUnitType>();
            Direction = new SettingsUnit<AngleUnitType>();
            Distance = new SettingsUnitNumber<LinearUnitType>();
            Dimension = new SettingsUnit<LinearUnitType>();
            Area = new SettingsUnit<AreaUnitType>();
            Volume = new SettingsUnit<VolumeUnitType>();
        }

        public SettingsUnit<AngleUnitType> Angle { get; private set; }

        public SettingsUnit<AngleUnitType> Direction { get; private set; }

        public SettingsUnit<LinearUnitType> Distance { get; private set; }

        public SettingsUnit<LinearUnitType> Dimension { get; private set; }

        public SettingsUnit<AreaUnitType> Area { get; private set; }

        public SettingsUnit<VolumeUnitType> Volume { get; private set; }
    }
}
