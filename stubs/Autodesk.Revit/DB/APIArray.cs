// Stand-in for the BIM host's API (Autodesk.Revit.DB): the list behind the API's array classes.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public abstract class APIArray<T> : IEnumerable<T>
    {
        readonly List<T> _Items = new List<T>();

        public void Append(T item) { _Items.Add(item); }
        public int Size { get { return _Items.Count; } }
        public T this[int index] { get { return _Items[index]; } set { _Items[index] = value; } }
        public IEnumerator<T> GetEnumerator() { return _Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _Items.GetEnumerator(); }
    }
}
