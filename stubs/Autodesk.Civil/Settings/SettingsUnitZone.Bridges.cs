// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): the drawing's angle unit.
namespace Autodesk.Civil.Settings
{
    public partial class SettingsUnitZone
    {
        public AngleUnitType AngularUnits { get; set; } = AngleUnitType.Degree;
    }
}
