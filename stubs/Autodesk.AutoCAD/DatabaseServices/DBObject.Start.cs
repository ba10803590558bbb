// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the base of everything a drawing
// stores. By default an object writes its plain public properties (text, numbers, flags, enums)
// as attributes; a class with more data writes and reads it by overriding WriteTo/ReadFrom.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBObject
    {
        private static bool IsPlain(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);
        }

        /// <summary>
        /// Only public read-write properties of plain types are written here, found by reflection.
        /// In the host, a DBObject writes its own data through DwgOutFields and DxfOutFields
        /// instead.
        /// </summary>
        internal virtual void WriteTo(XElement element)
        {
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.GetSetMethod() != null && property.GetIndexParameters().Length == 0 && IsPlain(property.PropertyType))
                {
                    object value = property.GetValue(this, null);
                    if (value != null)
                        element.SetAttributeValue(property.Name, Convert.ToString(value, CultureInfo.InvariantCulture));
                }
            }
        }

        internal virtual void ReadFrom(XElement element)
        {
            foreach (XAttribute attribute in element.Attributes())
            {
                PropertyInfo property = GetType().GetProperty(attribute.Name.LocalName, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || property.GetSetMethod() == null || !IsPlain(property.PropertyType))
                    continue;
                property.SetValue(this, property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, attribute.Value)
                    : Convert.ChangeType(attribute.Value, property.PropertyType, CultureInfo.InvariantCulture), null);
            }
        }

        internal XElement ToXml(string name)
        {
            XElement element = new XElement(name);
            WriteTo(element);
            element.ReplaceAttributes(new XAttribute("Type", GetType().FullName), element.Attributes().ToList());
            return element;
        }

        internal static DBObject FromXml(XElement element)
        {
            DBObject result = (DBObject)Activator.CreateInstance(Database.FindType((string)element.Attribute("Type")), true);
            result.ReadFrom(element);
            return result;
        }
    }
}
