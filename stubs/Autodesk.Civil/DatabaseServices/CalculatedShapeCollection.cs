// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a list of CalculatedShape objects.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CalculatedShapeCollection : IEnumerable<CalculatedShape>
    {
        private readonly List<CalculatedShape> _items;

        public CalculatedShapeCollection(IEnumerable<CalculatedShape> items)
        {
            _items = items.ToList();
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public CalculatedShape this[int index]
        {
            get { return _items[index]; }
        }

        public IEnumerator<CalculatedShape> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
