// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): where a loft is normal to its profiles.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum LoftOptionsNormalOption
    {
        NoNormal,
        AllNormal
    }
}
