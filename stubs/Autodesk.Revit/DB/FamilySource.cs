// Stand-in for the BIM host's API (Autodesk.Revit.DB): which copy of a shared family a load keeps.
namespace Autodesk.Revit.DB
{
    public enum FamilySource
    {
        Family,
        Project
    }
}
