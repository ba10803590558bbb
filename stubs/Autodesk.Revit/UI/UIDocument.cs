// Stand-in for the BIM host's API (Autodesk.Revit.UI): a document open in the BIM host, with the
// user's selection.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial class UIDocument
    {
        public UIDocument(Document document)
        {
            Document = document;
            Selection = new Autodesk.Revit.UI.Selection.Selection();
        }

        public Document Document { get; }

        public Autodesk.Revit.UI.Selection.Selection Selection { get; }
    }
}
