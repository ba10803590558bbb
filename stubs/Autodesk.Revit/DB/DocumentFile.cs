// The BIM host stand-in's own document file (not part of the host's API): a plain XML file
//   <Document title="...">
//     <Schema guid="..." name="..." read="Public" write="Public">
//       <Field name="..." type="System.String" array="true" doc="..."/>
//     </Schema>
//     <View id="1" name="Level 1" category="...">            (the tag is the element's class)
//       <Parameter name="..." value="..."/>
//       <Entity schema="guid"><Field name="...">text</Field>
//                             <Field name="..."><Item>text</Item>...</Field></Entity>
//     </View>
//     <Group id="2" name="Bridge 1" members="3 4"/>
//     <Family id="5" name="Road"><Document title="Road">...</Document></Family>  (the loaded family's document)
//     <FamilySymbol id="6" name="Road" family="5"/>
//     <FamilyInstance id="7" name="Road" symbol="6"/>
//   </Document>
// An element class adds what is its own (attributes, child elements, a nested <Document> of a
// family) by overriding Element.WriteXml/ReadXml.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public static partial class DocumentFile
    {
        public static Document Load(string path)
        {
            Document document = FromXml(XDocument.Load(path, LoadOptions.PreserveWhitespace).Root);
            document.PathName = path;
            return document;
        }

        public static void Save(Document document, string path)
        {
            var settings = new XmlWriterSettings { Indent = true, NewLineHandling = NewLineHandling.Entitize };
            using (XmlWriter writer = XmlWriter.Create(path, settings))
            {
                ToXml(document).WriteTo(writer);
            }
            document.PathName = path;
        }

        internal static XElement ToXml(Document document)
        {
            var root = new XElement("Document", new XAttribute("title", document.Title));
            var schemas = document.Elements.SelectMany(e => e.Entities.Values).Select(e => e.Schema).Distinct();
            foreach (Schema schema in schemas)
            {
                root.Add(new XElement("Schema", new XAttribute("guid", schema.GUID), new XAttribute("name", schema.SchemaName),
                    new XAttribute("read", schema.ReadAccessLevel), new XAttribute("write", schema.WriteAccessLevel),
                    schema.Fields.Select(f => new XElement("Field", new XAttribute("name", f.FieldName),
                        new XAttribute("type", f.ValueType.FullName), new XAttribute("array", f.IsArray),
                        f.Documentation == null ? null : new XAttribute("doc", f.Documentation)))));
            }
            foreach (Element element in document.Elements)
            {
                var x = new XElement(element.GetType().Name, new XAttribute("id", element.Id.IntegerValue));
                x.SetAttributeValue("name", element.Name);
                x.SetAttributeValue("category", element.CategoryName);
                x.Add(element.ParameterValues.Select(p => new XElement("Parameter", new XAttribute("name", p.Key), new XAttribute("value", p.Value))));
                foreach (Entity entity in element.Entities.Values)
                {
                    var ex = new XElement("Entity", new XAttribute("schema", entity.Schema.GUID));
                    foreach (var pair in entity.Values.Where(p => p.Value != null))
                    {
                        bool array = entity.Schema.GetField(pair.Key).IsArray;
                        ex.Add(new XElement("Field", new XAttribute("name", pair.Key),
                            array ? ((IEnumerable)pair.Value).Cast<object>().Select(v => new XElement("Item", Text(v))) : (object)Text(pair.Value)));
                    }
                    x.Add(ex);
                }
                element.WriteXml(x);
                root.Add(x);
            }
            return root;
        }

        internal static Document FromXml(XElement root)
        {
            var document = new Document { Title = (string)root.Attribute("title") ?? "" };
            foreach (XElement sx in root.Elements("Schema"))
            {
                Guid guid = Guid.Parse((string)sx.Attribute("guid"));
                if (Schema.Lookup(guid) == null)
                {
                    Schema.Register(new Schema(guid, (string)sx.Attribute("name"), Level(sx, "read"), Level(sx, "write"),
                        sx.Elements("Field").Select(f => new Field((string)f.Attribute("name"), Type.GetType((string)f.Attribute("type"), true),
                            (bool?)f.Attribute("array") ?? false) { Documentation = (string)f.Attribute("doc") })));
                }
            }
            foreach (XElement x in root.Elements().Where(e => e.Name != "Schema"))
            {
                Type type = typeof(Element).Assembly.GetTypes().FirstOrDefault(t => t.Name == x.Name.LocalName && typeof(Element).IsAssignableFrom(t));
                if (type == null)
                {
                    throw new FormatException("Unknown element class " + x.Name.LocalName + ".");
                }
                Element element = document.AddElement((Element)Activator.CreateInstance(type, true), (int)x.Attribute("id"));
                element.Name = (string)x.Attribute("name");
                element.CategoryName = (string)x.Attribute("category");
                foreach (XElement px in x.Elements("Parameter"))
                {
                    element.ParameterValues[(string)px.Attribute("name")] = (string)px.Attribute("value");
                }
                foreach (XElement ex in x.Elements("Entity"))
                {
                    var entity = new Entity(Schema.Lookup(Guid.Parse((string)ex.Attribute("schema"))));
                    foreach (XElement fx in ex.Elements("Field"))
                    {
                        Field field = entity.Schema.GetField((string)fx.Attribute("name"));
                        entity.Values[field.FieldName] = field.IsArray
                            ? Entity.Copy(field, fx.Elements("Item").Select(i => Value(i.Value, field.ValueType)))
                            : Value(fx.Value, field.ValueType);
                    }
                    element.Entities[entity.Schema.GUID] = entity;
                }
                element.ReadXml(x);
            }
            return document;
        }

        private static AccessLevel Level(XElement x, string name)
        {
            return (AccessLevel)Enum.Parse(typeof(AccessLevel), (string)x.Attribute(name) ?? "Public");
        }

        private static string Text(object value)
        {
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static object Value(string text, Type type)
        {
            return type == typeof(Guid) ? Guid.Parse(text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }
    }
}
