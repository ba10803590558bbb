// Stand-in for the BIM host's API (Autodesk.Revit.DB.ExtensibleStorage): builds a schema of a
// given GUID; Finish makes it known to the session (Schema.Lookup).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class SchemaBuilder : IDisposable
    {
        private readonly Guid _guid;
        private readonly List<Field> _fields = new List<Field>();
        private AccessLevel _readAccess = AccessLevel.Public;
        private AccessLevel _writeAccess = AccessLevel.Public;
        private string _name;
        private bool _finished;

        public SchemaBuilder(Guid guid)
        {
            _guid = guid;
        }

        public void SetReadAccessLevel(AccessLevel level)
        {
            _readAccess = level;
        }

        public void SetWriteAccessLevel(AccessLevel level)
        {
            _writeAccess = level;
        }

        public void SetSchemaName(string name)
        {
            _name = name;
        }

        /// <summary>
        /// Any value type and any field name are taken here, unlike the host, where AddSimpleField
        /// and AddArrayField throw for a type that extensible storage does not support or for a
        /// name that SchemaBuilder.AcceptableName rejects.
        /// </summary>
        public FieldBuilder AddSimpleField(string fieldName, Type fieldType)
        {
            return AddField(new Field(fieldName, fieldType, false));
        }

        public FieldBuilder AddArrayField(string fieldName, Type fieldType)
        {
            return AddField(new Field(fieldName, fieldType, true));
        }

        private FieldBuilder AddField(Field field)
        {
            if (_finished || _fields.Any(f => f.FieldName == field.FieldName))
            {
                throw new InvalidOperationException("Field " + field.FieldName + " cannot be added.");
            }
            _fields.Add(field);
            return new FieldBuilder(field);
        }

        public Schema Finish()
        {
            if (_finished || string.IsNullOrEmpty(_name))
            {
                throw new InvalidOperationException("The schema has no name or is already finished.");
            }
            _finished = true;
            return Schema.Register(new Schema(_guid, _name, _readAccess, _writeAccess, _fields));
        }

        public void Dispose()
        {
        }
    }
}
