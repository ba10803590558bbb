// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a drawing's file. The host
// stand-in's drawing file is plain XML: <Drawing><Entities><Entity Type=...>...</Entities>
// <NamedObjects><Object Name=... Type=...>...</NamedObjects></Drawing>: the model-space entities
// and the drawing's named objects, each as its class writes itself (DBObject.WriteTo).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Database
    {
        /// <summary>The drawing's named objects (kept in the drawing file by name).</summary>
        internal readonly Dictionary<string, ObjectId> NamedObjects = new Dictionary<string, ObjectId>(StringComparer.OrdinalIgnoreCase);

        internal BlockTableRecord ModelSpace
        {
            get { return (BlockTableRecord)((BlockTable)BlockTableId.Object)[BlockTableRecord.ModelSpace].Object; }
        }

        internal void ReadDrawingFile(string fileName)
        {
            XElement root = XElement.Load(fileName);
            foreach (XElement element in root.Elements("Entities").Elements("Entity"))
                ModelSpace.AppendEntity((Entity)DBObject.FromXml(element));
            foreach (XElement element in root.Elements("NamedObjects").Elements("Object"))
                NamedObjects[(string)element.Attribute("Name")] = AddDBObject(DBObject.FromXml(element));
        }

        internal void WriteDrawingFile(string fileName)
        {
            new XElement("Drawing",
                new XElement("Entities", ModelSpace.Select(id => id.Object).Where(o => !o.IsErased).Select(o => o.ToXml("Entity"))),
                new XElement("NamedObjects", NamedObjects.Where(n => !n.Value.Object.IsErased).Select(n =>
                {
                    XElement element = n.Value.Object.ToXml("Object");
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
