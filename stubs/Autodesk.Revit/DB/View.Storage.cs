// Stand-in for the BIM host's API (Autodesk.Revit.DB): a view of a document (an element).
namespace Autodesk.Revit.DB
{
    public partial class View : Element
    {
    }
}
