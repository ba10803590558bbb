// Stand-in for the BIM host's API (Autodesk.Revit.DB): a placed instance of a family type, at a point or along a curve.
namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance : Element
    {
        public FamilySymbol Symbol
        {
            get { return Document == null ? null : Document.ElementById(SymbolId) as FamilySymbol; }
            set { ElementId old = SymbolId; Document.Change(() => SymbolId = old); SymbolId = value.Id; TypeId = value.Id; }
        }

        /// <summary>Where a point-placed instance stands.</summary>
        public override Location Location { get { return Curve == null ? new LocationPoint(this) : null; } }
        public XYZ Point { get; internal set; }
        public Curve Curve { get; internal set; }
        public Structure.StructuralType StructuralType { get; internal set; }
    }
}
