// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a list of CalculatedLink objects.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CalculatedLinkCollection : IEnumerable<CalculatedLink>
    {
        private readonly List<CalculatedLink> _items;

        public CalculatedLinkCollection(IEnumerable<CalculatedLink> items)
        {
            _items = items.ToList();
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public CalculatedLink this[int index]
        {
            get { return _items[index]; }
        }

        public IEnumerator<CalculatedLink> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
