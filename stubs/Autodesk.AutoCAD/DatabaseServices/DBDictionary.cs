// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a dictionary of named objects (groups, extension data).
using System;
using System.Collections.Generic;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBDictionary : DBObject
    {
        private readonly Dictionary<string, ObjectId> _entries = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Erased entries do not count.</summary>
        public bool Contains(string name)
        {
            ObjectId id;
            return _entries.TryGetValue(name, out id) && !id.IsNull && !id.Object.IsErased;
        }

        public ObjectId GetAt(string name)
        {
            return _entries[name];
        }

        public ObjectId this[string name]
        {
            get { return GetAt(name); }
        }

        /// <summary>Stores the object under the name (in this dictionary's database) and returns its id.</summary>
        public ObjectId SetAt(string name, DBObject value)
        {
            var id = Database != null ? Database.AddDBObject(value) : value.ObjectId;
            _entries[name] = id;
            return id;
        }

        public ObjectId Remove(string name)
        {
            var id = _entries[name];
            _entries.Remove(name);
            return id;
        }
    }
}
