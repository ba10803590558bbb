// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the registered application names, under
// which objects keep extended data.
using System;
using System.Collections.Generic;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class RegAppTable : DBObject
    {
        readonly Dictionary<string, ObjectId> _Records = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        public bool Has(string name)
        {
            return _Records.ContainsKey(name);
        }

        public ObjectId Add(RegAppTableRecord record)
        {
            if (Database == null)
                throw new InvalidOperationException("The table is not in a database.");
            ObjectId id = Database.AddDBObject(record);
            _Records.Add(record.Name, id);
            return id;
        }
    }
}
