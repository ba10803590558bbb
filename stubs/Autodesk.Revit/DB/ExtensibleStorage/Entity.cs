// Stand-in for the BIM host's API (Autodesk.Revit.DB.ExtensibleStorage): the values of one schema's
// fields, kept on an element. Values are copied in and out, as lists for array fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public partial class Entity
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public Entity(Schema schema)
        {
            Schema = schema;
        }

        public Schema Schema { get; }

        /// <summary>
        /// Values are set without units here, unlike the host, whose Set of this form throws for a
        /// field whose values need units, such as a double.
        /// </summary>
        public void Set<FieldType>(string fieldName, FieldType value)
        {
            Field field = FieldOf(fieldName, typeof(FieldType));
            Values[fieldName] = Copy(field, value);
        }

        public FieldType Get<FieldType>(Field field)
        {
            field = FieldOf(field == null ? null : field.FieldName, typeof(FieldType));
            object value;
            if (!Values.TryGetValue(field.FieldName, out value))
            {
                return field.IsArray ? (FieldType)Copy(field, Array.CreateInstance(field.ValueType, 0)) : default(FieldType);
            }
            return (FieldType)Copy(field, value);
        }

        private Field FieldOf(string fieldName, Type type)
        {
            Field field = Schema == null ? null : Schema.GetField(fieldName);
            if (field == null || field.StoredType != type)
            {
                throw new ArgumentException("The schema has no field " + fieldName + " of type " + type + ".");
            }
            return field;
        }

        /// <summary>A copy of an array field's list (of its value type); simple values as they are.</summary>
        internal static object Copy(Field field, object value)
        {
            if (!field.IsArray)
            {
                return value;
            }
            IList list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(field.ValueType));
            foreach (object item in (IEnumerable)value ?? new object[0])
            {
                list.Add(item);
            }
            return list;
        }

        internal Entity Clone()
        {
            Entity copy = new Entity(Schema);
            foreach (var pair in Values)
            {
                copy.Values[pair.Key] = Copy(Schema.GetField(pair.Key), pair.Value);
            }
            return copy;
        }
    }
}
