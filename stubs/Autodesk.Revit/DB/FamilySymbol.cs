// Stand-in for the BIM host's API (Autodesk.Revit.DB): a type of a family.
namespace Autodesk.Revit.DB
{
    public partial class FamilySymbol
    {
        public Family Family { get { return Document == null ? null : Document.ElementById(FamilyId) as Family; } }
        public bool IsActive { get; private set; }
        public void Activate() { IsActive = true; }
    }
}
