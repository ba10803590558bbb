// Stand-in for the BIM host's API (Autodesk.Revit.DB): a type element.
namespace Autodesk.Revit.DB
{
    public partial class ElementType : Element
    {
    }
}
