// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): alignments made from polylines, their
// style, site, label sets and profiles, and how the drawing file keeps them.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// An alignment made by a command is a model-space entity; the drawing file keeps it with its
    /// lines, its profiles, its extended data and extension dictionary records, and its style,
    /// site and layer by name.
    /// </summary>
    public partial class Alignment
    {
        private readonly ObjectIdCollection _labelIds = new ObjectIdCollection();
        private ObjectId _styleId, _siteId;
        private XElement _stored;

        public ObjectId StyleId
        {
            get { Restore(); return _styleId; }
            set { _styleId = value; }
        }

        public ObjectId SiteId
        {
            get { Restore(); return _siteId; }
        }

        public bool IsSiteless
        {
            get { return SiteId.IsNull; }
        }

        public ObjectIdCollection GetAlignmentLabelIds()
        {
            return _labelIds;
        }

        /// <summary>
        /// Makes an alignment of fixed lines between the vertices of the polyline (in plan) and
        /// puts it in model space; the polyline is erased when the options say so. A name that
        /// another alignment of the drawing has already throws.
        /// </summary>
        public static ObjectId Create(CivilDocument document, PolylineOptions options, string name, ObjectId siteId,
            ObjectId layerId, ObjectId styleId, ObjectId labelSetId)
        {
            var database = options.PlineId.Object.Database;
            if (document.GetAlignmentIds().Cast<ObjectId>().Any(id => ((Alignment)id.Object).Name == name))
                throw new ArgumentException("An alignment named " + name + " exists already.");
            var polyline = (Polyline3d)options.PlineId.Object;
            var alignment = new Alignment { Name = name, LayerId = layerId, _styleId = styleId, _siteId = siteId };
            var id = database.ModelSpace.AppendEntity(alignment);
            for (int i = 1; i < polyline.Vertices.Count; i++)
                alignment.Entities.AddFixedLine(polyline.Vertices[i - 1], polyline.Vertices[i]);
            if (!labelSetId.IsNull)
                alignment._labelIds.Add(labelSetId);
            if (options.EraseExistingEntities)
                polyline.Erase();
            return id;
        }

        /// <summary>Moves and turns the alignment's entities (in plan).</summary>
        public override void TransformBy(Matrix3d transform)
        {
            foreach (var entity in EntityList)
            {
                var start = new Point3d(entity.Element.StartPoint.X, entity.Element.StartPoint.Y, 0).TransformBy(transform);
                var direction = new Vector3d(Math.Cos(entity.Element.StartDirection), Math.Sin(entity.Element.StartDirection), 0).TransformBy(transform);
                entity.Element.StartPoint = new Point2d(start.X, start.Y);
                entity.Element.StartDirection = Math.Atan2(direction.Y, direction.X);
            }
        }

        internal override void WriteTo(XElement element)
        {
            base.WriteTo(element);
            Restore();
            element.SetAttributeValue("Style", NameOf(_styleId));
            element.SetAttributeValue("Site", NameOf(_siteId));
            element.SetAttributeValue("Layer", NameOf(LayerId));
            foreach (var entity in EntityList)
                element.Add(new XElement("Line", new XAttribute("From", Text(entity.StartPoint)), new XAttribute("To", Text(entity.EndPoint))));
            foreach (var id in ProfileIds.Where(p => !p.Object.IsErased))
                element.Add(((Profile)id.Object).ToXml("Profile"));
            StoredData.Write(this, element);
        }

        internal override void ReadFrom(XElement element)
        {
            base.ReadFrom(element);
            foreach (var line in element.Elements("Line"))
                Entities.AddFixedLine(Point(line, "From"), Point(line, "To"));
            _stored = element;
        }

        /// <summary>
        /// Style, site, layer, profiles and stored data of an alignment read from the file are
        /// looked up once it is in the drawing (on first use).
        /// </summary>
        private void Restore()
        {
            if (_stored == null || Database == null)
                return;
            var element = _stored;
            _stored = null;
            var document = CivilDocument.GetCivilDocument(Database);
            _styleId = Find(document.Styles.AlignmentStyles, (string)element.Attribute("Style"));
            _siteId = Find(document.GetSiteIds(), (string)element.Attribute("Site"));
            LayerId = Find((LayerTable)Database.LayerTableId.Object, (string)element.Attribute("Layer"));
            foreach (var p in element.Elements("Profile"))
            {
                var profile = (Profile)DBObject.FromXml(p);
                ProfileIds.Add(Database.AddDBObject(profile));
                profile.Restore(document, p);
            }
            StoredData.Read(this, element);
        }

        internal static ObjectId Find(System.Collections.Generic.IEnumerable<ObjectId> ids, string name)
        {
            return ids.FirstOrDefault(id => NameOf(id) == name);
        }

        internal static string NameOf(ObjectId id)
        {
            if (id.IsNull)
                return null;
            var o = id.Object;
            var property = o.GetType().GetProperty("Name");
            return property != null ? (string)property.GetValue(o, null) : null;
        }

        internal static string Text(Point2d p)
        {
            return p.X.ToString("R", CultureInfo.InvariantCulture) + "," + p.Y.ToString("R", CultureInfo.InvariantCulture);
        }

        private static Point3d Point(XElement e, string name)
        {
            var parts = ((string)e.Attribute(name)).Split(',');
            return new Point3d(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture), 0);
        }
    }
}
