// Stand-in for the BIM host's API (Autodesk.Revit.DB): where an element stands.
namespace Autodesk.Revit.DB
{
    public abstract partial class Location
    {
    }
}
