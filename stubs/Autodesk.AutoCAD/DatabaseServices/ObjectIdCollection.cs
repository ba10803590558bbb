// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a list of object ids.
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class ObjectIdCollection : IEnumerable<ObjectId>
    {
        private readonly List<ObjectId> _ids = new List<ObjectId>();

        public int Count
        {
            get { return _ids.Count; }
        }

        public ObjectId this[int index]
        {
            get { return _ids[index]; }
        }

        public int Add(ObjectId id)
        {
            _ids.Add(id);
            return _ids.Count - 1;
        }

        public void Remove(ObjectId id)
        {
            _ids.Remove(id);
        }

        public bool Contains(ObjectId id)
        {
            return _ids.Contains(id);
        }

        public IEnumerator<ObjectId> GetEnumerator()
        {
            return _ids.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
