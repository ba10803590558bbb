// Stand-in for the BIM host's API (Autodesk.Revit.DB.ExtensibleStorage): a schema of extensible
// storage, known to the session by its GUID once a SchemaBuilder finished it or a document file
// that holds it was read.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class Schema
    {
        private static readonly Dictionary<Guid, Schema> _registered = new Dictionary<Guid, Schema>();

        internal Schema(Guid guid, string name, AccessLevel readAccess, AccessLevel writeAccess, IEnumerable<Field> fields)
        {
            GUID = guid;
            SchemaName = name;
            ReadAccessLevel = readAccess;
            WriteAccessLevel = writeAccess;
            Fields = fields.ToList();
            foreach (Field field in Fields)
            {
                field.Schema = this;
            }
        }

        public Guid GUID { get; }

        public string SchemaName { get; }

        public AccessLevel ReadAccessLevel { get; }

        public AccessLevel WriteAccessLevel { get; }

        internal IList<Field> Fields { get; }

        /// <summary>Null when no schema of that GUID is known.</summary>
        public static Schema Lookup(Guid guid)
        {
            Schema schema;
            return _registered.TryGetValue(guid, out schema) ? schema : null;
        }

        /// <summary>Null when the schema has no field of that name.</summary>
        public Field GetField(string fieldName)
        {
            return Fields.FirstOrDefault(f => f.FieldName == fieldName);
        }

        internal static Schema Register(Schema schema)
        {
            if (_registered.ContainsKey(schema.GUID))
            {
                throw new InvalidOperationException("A schema with GUID " + schema.GUID + " already exists.");
            }
            _registered.Add(schema.GUID, schema);
            return schema;
        }
    }
}
