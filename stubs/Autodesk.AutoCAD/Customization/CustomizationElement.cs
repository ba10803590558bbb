// Stand-in for the CAD host's menu customization API (Autodesk.AutoCAD.Customization): the base of every menu element. An element is
// kept in a menu file (plain XML) as an XML element named after its class, with its plain
// properties as attributes and its Items as child elements.
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Autodesk.AutoCAD.Customization
{
    public partial class CustomizationElement
    {
        protected CustomizationElement()
        {
        }

        protected CustomizationElement(CustomizationElement parent)
        {
            Parent = parent;
        }

        public CustomizationElement Parent { get; internal set; }

        public string ElementID { get; set; }

        private static bool IsPlain(Type type)
        {
            return type == typeof(string) || type == typeof(bool) || type == typeof(int) || type.IsEnum;
        }

        /// <summary>
        /// Unlike the host, which saves menus as packaged .cuix files in its own schema, this stub
        /// writes plain XML by reflection alone: only writable string, bool, int and enum
        /// properties that are not null, plus Items. Fields such as a menu macro's command text,
        /// and collections such as MacroGroups, are not written.
        /// </summary>
        internal XElement ToXml()
        {
            XElement element = new XElement(GetType().Name);
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanWrite && IsPlain(property.PropertyType) && property.GetValue(this, null) != null)
                    element.SetAttributeValue(property.Name, property.GetValue(this, null));
            }
            PropertyInfo items = GetType().GetProperty("Items");
            if (items != null)
                foreach (CustomizationElement item in (IEnumerable)items.GetValue(this, null))
                    element.Add(item.ToXml());
            return element;
        }

        /// <summary>Makes the element an XML element holds (by its class's one-argument constructor, given the parent).</summary>
        internal static CustomizationElement FromXml(XElement element, CustomizationElement parent)
        {
            Type type = typeof(CustomizationElement).Assembly.GetType(typeof(CustomizationElement).Namespace + "." + element.Name.LocalName, true);
            ConstructorInfo ctor = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 1 && c.GetParameters()[0].ParameterType.IsInstanceOfType(parent))
                ?? type.GetConstructor(Type.EmptyTypes);
            CustomizationElement result = (CustomizationElement)ctor.Invoke(ctor.GetParameters().Length == 1 ? new object[] { parent } : new object[0]);
            result.Parent = parent;
            foreach (XAttribute attribute in element.Attributes())
            {
                PropertyInfo property = type.GetProperty(attribute.Name.LocalName);
                if (property == null || !property.CanWrite)
                    continue;
                object value = property.PropertyType.IsEnum ? Enum.Parse(property.PropertyType, attribute.Value)
                    : Convert.ChangeType(attribute.Value, property.PropertyType, System.Globalization.CultureInfo.InvariantCulture);
                property.SetValue(result, value, null);
            }
            PropertyInfo items = type.GetProperty("Items");
            if (items != null)
            {
                IList list = (IList)items.GetValue(result, null);
                foreach (XElement child in element.Elements())
                    list.Add(FromXml(child, result));
            }
            return result;
        }
    }
}
