// Stand-in for the CAD host's .NET API. (DatabaseServices): the block table.
using System;
using System.Collections.Generic;
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>The block table: block table records by name.</summary>
    public partial class BlockTable : DBObject
    {
        private readonly Dictionary<string, ObjectId> _records = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        public ObjectId this[string name]
        {
            get { return _records[name]; }
        }

        public bool Has(string name)
        {
            return _records.ContainsKey(name);
        }

        public void Add(string name, ObjectId id)
        {
            _records[name] = id;
        }
    }
}
