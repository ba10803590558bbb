// Stand-in for the CAD host's .NET API. (DatabaseServices): a list of database objects.
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBObjectCollection : IEnumerable<DBObject>
    {
        private readonly List<DBObject> _objects = new List<DBObject>();

        public int Count
        {
            get { return _objects.Count; }
        }

        public DBObject this[int index]
        {
            get { return _objects[index]; }
        }

        public void Add(DBObject dbObject)
        {
            _objects.Add(dbObject);
        }

        public IEnumerator<DBObject> GetEnumerator()
        {
            return _objects.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
