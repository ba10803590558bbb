// Stand-in for the BIM host's API (Autodesk.Revit.DB): a type of a loaded family; the document
// file keeps its family's id in the "family" attribute.
namespace Autodesk.Revit.DB
{
    public partial class FamilySymbol : ElementType
    {
        internal ElementId FamilyId { get { return SourceId; } set { SourceId = value; } }
        internal override string SourceAttribute { get { return "family"; } }
    }
}
