// Stand-in for the BIM host's API (Autodesk.Revit.DB): a reference to an element's geometry.
namespace Autodesk.Revit.DB
{
    public partial class Reference
    {
        public Reference(Element element)
        {
            ElementId = element.Id;
        }

        public ElementId ElementId { get; private set; }
    }
}
