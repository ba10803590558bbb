// Stand-in for the CAD host's .NET API's COM interop (Autodesk.AutoCAD.Interop): the host's user profiles;
// the active one is set by the host (its -profile option).
namespace Autodesk.AutoCAD.Interop
{
    public partial class AcadPreferencesProfiles
    {
        public string ActiveProfile { get; set; } = "Default";
    }
}
