// Stand-in for the BIM host's API (Autodesk.Revit.DB): a placed instance of a family type; the
// document file keeps its type's id in the "symbol" attribute.
namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance : Element
    {
        internal ElementId SymbolId { get { return SourceId; } set { SourceId = value; } }
        internal override string SourceAttribute { get { return "symbol"; } }
    }
}
