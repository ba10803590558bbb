// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): removing entities and adding fixed lines.
using System;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// A fixed line is placed by its two points (elevations ignored); added after another entity
    /// it continues the stations from it, else it starts at station 0.
    /// </summary>
    public partial class AlignmentEntityCollection
    {
        public void RemoveAt(int index)
        {
            _Entities.RemoveAt(index);
        }

        public AlignmentLine AddFixedLine(Point3d startPoint, Point3d endPoint)
        {
            return AddLine(_Entities.Count, startPoint, endPoint);
        }

        public AlignmentLine AddFixedLine(int previousEntityId, Point3d startPoint, Point3d endPoint)
        {
            int index = _Entities.FindIndex(e => e.EntityId == previousEntityId);
            if (index < 0)
                throw new ArgumentException("No entity " + previousEntityId + " in the alignment.");
            return AddLine(index + 1, startPoint, endPoint);
        }

        private AlignmentLine AddLine(int index, Point3d startPoint, Point3d endPoint)
        {
            var previous = index > 0 ? _Entities[index - 1] : null;
            double dx = endPoint.X - startPoint.X, dy = endPoint.Y - startPoint.Y;
            var line = new AlignmentLine
            {
                EntityType = AlignmentEntityType.Line,
                Element = new AlignmentElement
                {
                    StartStation = previous != null ? previous.EndStation : 0,
                    StartPoint = new Point2d(startPoint.X, startPoint.Y),
                    StartDirection = Math.Atan2(dy, dx),
                    Length = Math.Sqrt(dx * dx + dy * dy),
                },
            };
            _Entities.Insert(index, line);
            for (int i = 0; i < _Entities.Count; i++)
            {
                _Entities[i].EntityId = i + 1;
                _Entities[i].EntityAfter = i + 1 < _Entities.Count ? i + 2 : 0;
            }
            return line;
        }
    }
}
