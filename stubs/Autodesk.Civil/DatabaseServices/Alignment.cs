// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a horizontal alignment.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// A horizontal alignment: its entities one after another from a start point, direction and
    /// station, and the ids of its profiles.
    /// </summary>
    public partial class Alignment : Entity
    {
        internal readonly List<AlignmentEntity> EntityList = new List<AlignmentEntity>();
        internal readonly List<ObjectId> ProfileIds = new List<ObjectId>();

        public string Name { get; set; }

        public AlignmentEntityCollection Entities
        {
            get { return new AlignmentEntityCollection(EntityList); }
        }

        public double StartingStation
        {
            get { return EntityList.Count > 0 ? EntityList[0].StartStation : 0; }
        }

        public double EndingStation
        {
            get { return EntityList.Count > 0 ? EntityList[EntityList.Count - 1].EndStation : 0; }
        }

        public ObjectIdCollection GetProfileIds()
        {
            var ids = new ObjectIdCollection();
            foreach (var id in ProfileIds)
                if (!id.Object.IsErased)
                    ids.Add(id);
            return ids;
        }

        /// <summary>
        /// "k+mmm.mm" (kilometre, then metres); the stand-in knows no station equations.
        /// </summary>
        public string GetStationStringWithEquations(double station)
        {
            var km = Math.Floor(station / 1000);
            return km.ToString(CultureInfo.InvariantCulture) + "+" + (station - km * 1000).ToString("000.00", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The plan point at a station and an offset (positive to the right of the direction of
        /// travel). A station outside the alignment throws.
        /// </summary>
        public Point2d PointLocation(double station, double offset)
        {
            var entity = EntityList.FirstOrDefault(item => station >= item.StartStation - 1e-9 && station <= item.EndStation + 1e-9);
            if (entity == null)
                throw new ArgumentOutOfRangeException("station");
            var s = Math.Max(0, Math.Min(station - entity.StartStation, entity.Length));
            var p = entity.Element.PointAt(s);
            var t = entity.Element.DirectionAt(s);
            return new Point2d(p.X + offset * Math.Sin(t), p.Y - offset * Math.Cos(t));
        }

        /// <summary>Appends an entity that starts where the alignment ends.</summary>
        internal void Append(AlignmentEntity entity, AlignmentEntityType type, double length, double curvatureStart, double curvatureEnd, Point2d start, double direction, double station)
        {
            var last = EntityList.LastOrDefault();
            entity.EntityType = type;
            entity.Element = new AlignmentElement
            {
                StartStation = last != null ? last.EndStation : station,
                StartPoint = last != null ? last.Element.EndPoint : start,
                StartDirection = last != null ? last.Element.EndDirection : direction,
                Length = length,
                CurvatureStart = curvatureStart,
                CurvatureEnd = curvatureEnd,
            };
            EntityList.Add(entity);
        }
    }
}
