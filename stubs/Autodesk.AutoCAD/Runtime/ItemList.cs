// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Runtime): the list behind the API's collections
// (count, index, enumeration); a collection that can be added to declares its own Add.
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.AutoCAD.Runtime
{
    public abstract partial class ItemList<T> : IEnumerable<T>
    {
        protected readonly List<T> Items;

        protected ItemList() : this(new List<T>()) { }
        protected ItemList(List<T> items) { Items = items; }

        public int Count { get { return Items.Count; } }
        public T this[int index] { get { return Items[index]; } }
        public IEnumerator<T> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
