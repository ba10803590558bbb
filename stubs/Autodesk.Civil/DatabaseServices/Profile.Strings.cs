// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): layout profiles of fixed tangents,
// existing-ground profiles sampled from a surface, their style, and how the drawing file keeps them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.ApplicationServices;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class Profile
    {
        internal readonly List<ProfileEntity> EntityList = new List<ProfileEntity>();
        internal int NextEntityId = 1;

        public ObjectId StyleId { get; set; }

        public ProfileUpdateType UpdateMode { get; set; }

        public ProfileEntityCollection Entities
        {
            get { return new ProfileEntityCollection(this); }
        }

        /// <summary>An empty finished-ground profile of the alignment, to be laid out with tangents.</summary>
        public static ObjectId CreateByLayout(string name, ObjectId alignmentId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId)
        {
            // The label set argument is ignored in this stub, so the profile gets no labels, while
            // Civil 3D's CreateByLayout applies that label set to the new profile.
            return Add(new Profile { Name = name, ProfileType = ProfileType.FinishedGround, LayerId = layerId, StyleId = styleId }, alignmentId);
        }

        /// <summary>
        /// An existing-ground profile of the alignment: the surface's elevation at the alignment's
        /// ends, at the ends of its entities and where its lines cross the surface's triangle
        /// edges (curves every twentieth of their length), wherever the surface lies under it.
        /// </summary>
        public static ObjectId CreateFromSurface(string name, ObjectId alignmentId, ObjectId surfaceId, ObjectId layerId, ObjectId styleId, ObjectId labelSetId)
        {
            // As in CreateByLayout, labelSetId is ignored in this stub, unlike Civil 3D, which
            // applies the label set to the surface profile it creates.
            var profile = new Profile { Name = name, ProfileType = ProfileType.ExistingGround, LayerId = layerId, StyleId = styleId };
            var surface = (Surface)surfaceId.Object;
            var alignment = (Alignment)alignmentId.Object;
            foreach (var entity in alignment.EntityList)
            {
                var distances = new List<double> { 0, entity.Length };
                if (entity.EntityType == AlignmentEntityType.Line)
                    distances.AddRange(surface.EdgeCrossings(entity.StartPoint, entity.EndPoint).Select(t => t * entity.Length));
                else
                    distances.AddRange(Enumerable.Range(1, 19).Select(i => entity.Length * i / 20));
                foreach (var s in distances.Distinct().OrderBy(d => d))
                {
                    var p = entity.Element.PointAt(s);
                    var elevation = surface.FindElevationAtXY(p.X, p.Y);
                    var station = entity.StartStation + s;
                    if (!double.IsNaN(elevation) && !profile.PVIList.Any(v => Math.Abs(v.Station - station) < 1e-9))
                        profile.PVIList.Add(new ProfilePVI { Station = station, Elevation = elevation });
                }
            }
            return Add(profile, alignmentId);
        }

        private static ObjectId Add(Profile profile, ObjectId alignmentId)
        {
            var alignment = (Alignment)alignmentId.Object;
            var id = alignment.Database.AddDBObject(profile);
            alignment.ProfileIds.Add(id);
            return id;
        }

        internal override void WriteTo(XElement element)
        {
            base.WriteTo(element);
            element.SetAttributeValue("Style", Alignment.NameOf(StyleId));
            element.SetAttributeValue("Layer", Alignment.NameOf(LayerId));
            foreach (var tangent in EntityList.OfType<ProfileTangent>())
                element.Add(new XElement("Tangent", new XAttribute("From", Alignment.Text(new Point2d(tangent.ThroughPoint1Station, tangent.ThroughPoint1Elevation))),
                    new XAttribute("To", Alignment.Text(new Point2d(tangent.ThroughPoint2Station, tangent.ThroughPoint2Elevation)))));
            foreach (var pvi in PVIList)
                element.Add(new XElement("PVI", new XAttribute("At", Alignment.Text(new Point2d(pvi.Station, pvi.Elevation)))));
        }

        internal override void ReadFrom(XElement element)
        {
            base.ReadFrom(element);
            foreach (var tangent in element.Elements("Tangent"))
                Entities.AddFixedTangent(Point(tangent, "From"), Point(tangent, "To"));
            foreach (var pvi in element.Elements("PVI"))
            {
                var p = Point(pvi, "At");
                PVIList.Add(new ProfilePVI { Station = p.X, Elevation = p.Y });
            }
        }

        /// <summary>Style and layer of a profile read from the file, by name.</summary>
        internal void Restore(CivilDocument document, XElement element)
        {
            StyleId = Alignment.Find(document.Styles.ProfileStyles, (string)element.Attribute("Style"));
            LayerId = Alignment.Find((LayerTable)Database.LayerTableId.Object, (string)element.Attribute("Layer"));
        }

        private static Point2d Point(XElement e, string name)
        {
            var parts = ((string)e.Attribute(name)).Split(',');
            return new Point2d(double.Parse(parts[0], CultureInfo.InvariantCulture), double.Parse(parts[1], CultureInfo.InvariantCulture));
        }
    }
}
