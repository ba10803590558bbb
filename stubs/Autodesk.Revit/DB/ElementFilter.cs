// Stand-in for the BIM host's API (Autodesk.Revit.DB): the base of the element filters a
// FilteredElementCollector applies.
namespace Autodesk.Revit.DB
{
    public abstract partial class ElementFilter
    {
        internal abstract bool Passes(Element element);
    }
}
