// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): how the drawing file keeps the extended
// data and the extension dictionary records of a road object (text, numbers and binary chunks).
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    internal static class StoredData
    {
        internal static void Write(DBObject o, XElement element)
        {
            var xdata = o.XData;
            if (xdata != null)
                element.Add(new XElement("XData", xdata.AsArray().Select(Value)));
            if (!o.ExtensionDictionary.IsNull)
            {
                var dictionary = (DBDictionary)o.ExtensionDictionary.Object;
                element.Add(new XElement("Dictionary", dictionary.Entries.Where(e => !e.Value.Object.IsErased).Select(e =>
                    new XElement("Record", new XAttribute("Key", e.Key), ((Xrecord)e.Value.Object).Data.AsArray().Select(Value)))));
            }
        }

        internal static void Read(DBObject o, XElement element)
        {
            var xdata = element.Element("XData");
            if (xdata != null)
                o.XData = new ResultBuffer(xdata.Elements("Value").Select(Value).ToArray());
            var records = element.Element("Dictionary");
            if (records != null)
            {
                o.CreateExtensionDictionary();
                var dictionary = (DBDictionary)o.ExtensionDictionary.Object;
                foreach (var record in records.Elements("Record"))
                    dictionary.SetAt((string)record.Attribute("Key"), new Xrecord { Data = new ResultBuffer(record.Elements("Value").Select(Value).ToArray()) });
            }
        }

        private static XElement Value(TypedValue value)
        {
            var bytes = value.Value as byte[];
            return new XElement("Value", new XAttribute("Code", value.TypeCode),
                bytes != null ? new XAttribute("Kind", "Bytes") : value.Value is string ? new XAttribute("Kind", "Text") : new XAttribute("Kind", value.Value.GetType().Name),
                bytes != null ? Convert.ToBase64String(bytes) : Convert.ToString(value.Value, CultureInfo.InvariantCulture));
        }

        private static TypedValue Value(XElement e)
        {
            int code = (int)e.Attribute("Code");
            string kind = (string)e.Attribute("Kind");
            object value = kind == "Bytes" ? Convert.FromBase64String(e.Value)
                : kind == "Text" ? e.Value
                : Convert.ChangeType(e.Value, Type.GetType("System." + kind), CultureInfo.InvariantCulture);
            return new TypedValue(code, value);
        }
    }
}
