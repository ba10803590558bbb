// Stand-in for the BIM host's API (Autodesk.Revit.DB): an element of a document (id, document, name,
// category, parameter values) and the extensible-storage entities kept on it, one per schema; setting or deleting one
// is a change of the document (inside a transaction). An element class writes what is its own to
// the document file by overriding WriteXml/ReadXml (in a partial file of that class).
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB
{
    public partial class Element
    {
        internal string CategoryName;

        /// <summary>Parameter values by parameter name, as text (the document file's Parameter tags).</summary>
        internal readonly Dictionary<string, string> ParameterValues = new Dictionary<string, string>();

        public ElementId Id { get; internal set; }

        public Document Document { get; internal set; }

        public virtual string Name { get; set; }

        /// <summary>The element this one is made from (an instance's type, a type's family), kept in the attribute SourceAttribute names.</summary>
        internal ElementId SourceId = ElementId.InvalidElementId;
        internal virtual string SourceAttribute { get { return null; } }

        /// <summary>Written to the document file's element tag, read back before ReadXml.</summary>
        internal virtual void WriteXml(XElement x)
        {
            if (SourceAttribute != null)
                x.SetAttributeValue(SourceAttribute, SourceId.IntegerValue);
        }

        internal virtual void ReadXml(XElement x)
        {
            if (SourceAttribute != null)
                SourceId = new ElementId((int?)x.Attribute(SourceAttribute) ?? -1);
        }

        internal readonly Dictionary<Guid, Entity> Entities = new Dictionary<Guid, Entity>();

        /// <summary>A copy of the entity of the schema, null when the element has none.</summary>
        public Entity GetEntity(Schema schema)
        {
            Entity entity;
            return Entities.TryGetValue(schema.GUID, out entity) ? entity.Clone() : null;
        }

        public void SetEntity(Entity entity)
        {
            if (entity.Schema == null)
            {
                throw new ArgumentException("The entity has no schema.");
            }
            Guid guid = entity.Schema.GUID;
            Entity old;
            Entities.TryGetValue(guid, out old);
            Document.Change(() => Put(guid, old));
            Entities[guid] = entity.Clone();
        }

        public bool DeleteEntity(Schema schema)
        {
            Entity old;
            if (!Entities.TryGetValue(schema.GUID, out old))
            {
                return false;
            }
            Document.Change(() => Put(schema.GUID, old));
            Entities.Remove(schema.GUID);
            return true;
        }

        private void Put(Guid guid, Entity entity)
        {
            if (entity == null)
            {
                Entities.Remove(guid);
            }
            else
            {
                Entities[guid] = entity;
            }
        }
    }
}
