// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Geometry): a list of integers.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.Geometry
{
    public partial class Int32Collection : IEnumerable<int>
    {
        readonly List<int> _Items = new List<int>();

        public int Count { get { return _Items.Count; } }
        public int this[int index] { get { return _Items[index]; } }
        public int Add(int value) { _Items.Add(value); return _Items.Count - 1; }
        public void Clear() { _Items.Clear(); }
        public IEnumerator<int> GetEnumerator() { return _Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _Items.GetEnumerator(); }
    }
}
