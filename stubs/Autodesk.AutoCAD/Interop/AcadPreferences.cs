// Stand-in for the CAD host's .NET API's COM interop (Autodesk.AutoCAD.Interop): the host's preferences.
namespace Autodesk.AutoCAD.Interop
{
    public partial class AcadPreferences : Autodesk.AutoCAD.Interop.Common.IAcadPreferences
    {
        private readonly AcadPreferencesProfiles profiles = new AcadPreferencesProfiles();

        public AcadPreferencesProfiles Profiles
        {
            get { return profiles; }
        }
    }
}
