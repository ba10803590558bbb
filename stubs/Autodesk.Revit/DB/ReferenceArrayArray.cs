// Stand-in for the BIM host's API (Autodesk.Revit.DB): a list of reference lists (profiles).
namespace Autodesk.Revit.DB
{
    public partial class ReferenceArrayArray : APIArray<ReferenceArray>
    {
    }
}
