// Stand-in for the BIM host's API (Autodesk.Revit.DB): a list of references.
namespace Autodesk.Revit.DB
{
    public partial class ReferenceArray : APIArray<Reference>
    {
    }
}
