// Stand-in for the BIM host's API (Autodesk.Revit.DB.ExtensibleStorage): a field of a schema,
// holding one value (simple) or a list of values (array) of its value type.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class Field
    {
        internal Field(string name, Type valueType, bool isArray)
        {
            FieldName = name;
            ValueType = valueType;
            IsArray = isArray;
        }

        public string FieldName { get; }

        public Type ValueType { get; }

        internal bool IsArray { get; }

        internal string Documentation { get; set; }

        public Schema Schema { get; internal set; }

        /// <summary>The type a value of this field has in Entity.Set and Get.</summary>
        internal Type StoredType
        {
            get { return IsArray ? typeof(System.Collections.Generic.IList<>).MakeGenericType(ValueType) : ValueType; }
        }
    }
}
