// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a list of CalculatedPoint objects.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CalculatedPointCollection : IEnumerable<CalculatedPoint>
    {
        private readonly List<CalculatedPoint> _items;

        public CalculatedPointCollection(IEnumerable<CalculatedPoint> items)
        {
            _items = items.ToList();
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public CalculatedPoint this[int index]
        {
            get { return _items[index]; }
        }

        public IEnumerator<CalculatedPoint> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
