// Stand-in for the BIM host's API (Autodesk.Revit.UI): the document open in the host's window and its selection.
namespace Autodesk.Revit.UI
{
    public partial class UIDocument
    {
        public UIDocument(Autodesk.Revit.DB.Document document)
        {
            Document = document;
        }

        public Autodesk.Revit.DB.Document Document { get; private set; }

        public Autodesk.Revit.UI.Selection.Selection Selection { get; } = new Autodesk.Revit.UI.Selection.Selection();
    }
}
