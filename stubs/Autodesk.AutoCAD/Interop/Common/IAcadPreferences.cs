// Stand-in for the CAD host's .NET API's COM interop (Autodesk.AutoCAD.Interop.Common): the preferences interface.
namespace Autodesk.AutoCAD.Interop.Common
{
    public partial interface IAcadPreferences
    {
        Autodesk.AutoCAD.Interop.AcadPreferencesProfiles Profiles { get; }
    }
}
