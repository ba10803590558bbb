// Stand-in for the CAD host's road API (Autodesk.Civil.Settings): a coordinate system of the catalogue.
namespace Autodesk.Civil.Settings
{
    public partial class SettingsCoordinateSystem
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public string Datum { get; set; }
    }
}
