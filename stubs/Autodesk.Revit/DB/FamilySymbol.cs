// Stand-in for the BIM host's API (Autodesk.Revit.DB): a type of a family.
namespace Autodesk.Revit.DB
{
    public partial class FamilySymbol : ElementType
    {
        public Family Family { get; internal set; }
        public bool IsActive { get; private set; }
        public void Activate() { IsActive = true; }
    }
}
