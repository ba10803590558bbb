// Stand-in for the BIM host's API (Autodesk.Revit.DB): a walk over collected elements.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class FilteredElementIterator
    {
        readonly IList<Element> _Elements;
        int _Index = -1;

        internal FilteredElementIterator(IList<Element> elements)
        {
            _Elements = elements;
        }

        public bool MoveNext() { return ++_Index < _Elements.Count; }
        public Element Current { get { return _Index >= 0 && _Index < _Elements.Count ? _Elements[_Index] : null; } }
    }
}
