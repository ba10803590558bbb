// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the entities of an alignment.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// The entities of an alignment in station order. A fixed line is placed by its two points
    /// (elevations ignored); added after another entity it continues the stations from it.
    /// </summary>
    public partial class AlignmentEntityCollection : IEnumerable<AlignmentEntity>
    {
        private readonly Alignment _alignment;

        internal AlignmentEntityCollection(Alignment alignment)
        {
            _alignment = alignment;
        }

        public int Count
        {
            get { return _alignment.EntityList.Count; }
        }

        public void RemoveAt(int index)
        {
            _alignment.EntityList.RemoveAt(index);
        }

        public AlignmentLine AddFixedLine(Point3d startPoint, Point3d endPoint)
        {
            return AddLine(_alignment.EntityList.Count, startPoint, endPoint);
        }

        public AlignmentLine AddFixedLine(int previousEntityId, Point3d startPoint, Point3d endPoint)
        {
            int index = _alignment.EntityList.FindIndex(e => e.EntityId == previousEntityId);
            if (index < 0)
                throw new ArgumentException("No entity " + previousEntityId + " in the alignment.");
            return AddLine(index + 1, startPoint, endPoint);
        }

        private AlignmentLine AddLine(int index, Point3d startPoint, Point3d endPoint)
        {
            var previous = index > 0 ? _alignment.EntityList[index - 1] : null;
            double dx = endPoint.X - startPoint.X, dy = endPoint.Y - startPoint.Y;
            var line = new AlignmentLine
            {
                EntityType = AlignmentEntityType.Line,
                EntityId = _alignment.NextEntityId++,
                Element = new AlignmentElement
                {
                    StartStation = previous != null ? previous.EndStation : 0,
                    StartPoint = new Point2d(startPoint.X, startPoint.Y),
                    StartDirection = Math.Atan2(dy, dx),
                    Length = Math.Sqrt(dx * dx + dy * dy),
                },
            };
            _alignment.EntityList.Insert(index, line);
            return line;
        }

        public IEnumerator<AlignmentEntity> GetEnumerator()
        {
            return _alignment.EntityList.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
