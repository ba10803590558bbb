// Stand-in for the BIM host's API (Autodesk.Revit.DB): a walk over the collected elements.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FilteredElementCollector
    {
        public FilteredElementIterator GetElementIterator() { return new FilteredElementIterator(this.ToList()); }
    }
}
