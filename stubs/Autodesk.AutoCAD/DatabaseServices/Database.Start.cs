// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a drawing's database. It keeps
// the model-space entities and the named objects, and reads and writes them as the host
// stand-in's drawing file: plain XML, <Drawing><Entities><Entity Type=...>...</Entities>
// <NamedObjects><Object Name=... Type=...>...</NamedObjects></Drawing>, each object as its
// class writes itself (DBObject.WriteTo).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database
    {
        internal readonly List<DBObject> Entities = new List<DBObject>();
        internal readonly Dictionary<string, DBObject> NamedObjects = new Dictionary<string, DBObject>();

        internal void ReadDrawingFile(string fileName)
        {
            XElement root = XElement.Load(fileName);
            foreach (XElement element in root.Elements("Entities").Elements("Entity"))
                Entities.Add(DBObject.FromXml(element, this));
            foreach (XElement element in root.Elements("NamedObjects").Elements("Object"))
                NamedObjects[(string)element.Attribute("Name")] = DBObject.FromXml(element, this);
        }

        internal void WriteDrawingFile(string fileName)
        {
            new XElement("Drawing",
                new XElement("Entities", Entities.Select(e => e.ToXml("Entity"))),
                new XElement("NamedObjects", NamedObjects.Select(n =>
                {
                    XElement element = n.Value.ToXml("Object");
                    element.ReplaceAttributes(new XAttribute("Name", n.Key), element.Attributes().ToList());
                    return element;
                }))).Save(fileName);
        }

        /// <summary>The class of a stored object by its full name, from the loaded assemblies and the road API stand-in.</summary>
        internal static Type FindType(string fullName)
        {
            try { Assembly.Load("Autodesk.Civil"); }
            catch (Exception) { }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(fullName, false);
                if (type != null)
                    return type;
            }
            throw new InvalidOperationException("Unknown object type in drawing: " + fullName);
        }
    }
}
