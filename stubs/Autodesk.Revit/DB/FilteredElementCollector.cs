// Stand-in for the BIM host's API (Autodesk.Revit.DB): the elements of a document, filtered by class.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        IEnumerable<Element> _Elements;

        public FilteredElementCollector(Document document)
        {
            _Elements = document.Elements;
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _Elements = _Elements.Where(type.IsInstanceOfType);
            return this;
        }

        public IList<Element> ToElements() { return _Elements.ToList(); }
        public ICollection<ElementId> ToElementIds() { return _Elements.Select(e => e.Id).ToList(); }
        public FilteredElementIterator GetElementIterator() { return new FilteredElementIterator(_Elements.ToList()); }
        public Element FirstElement() { return _Elements.FirstOrDefault(); }
        public IEnumerator<Element> GetEnumerator() { return _Elements.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
