// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a subassembly.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A subassembly: its points, links (by point index) and shapes (by link index).</summary>
    public partial class Subassembly : Entity
    {
        internal readonly List<AssemblyPoint> PointList = new List<AssemblyPoint>();
        internal readonly List<AssemblyLink> LinkList = new List<AssemblyLink>();
        internal readonly List<AssemblyShape> ShapeList = new List<AssemblyShape>();

        public string Name { get; set; }

        public ObjectId AssemblyId { get; internal set; }

        /// <summary>
        /// The subassembly at a station whose profile grade is at the given elevation: point
        /// elevations are added to it.
        /// </summary>
        internal AppliedSubassembly Apply(double station, double gradeElevation)
        {
            var applied = new AppliedSubassembly { SubassemblyId = ObjectId };
            // Each point keeps its stored offset and elevation at every station, shifted only by
            // the grade elevation; in the host, a subassembly's geometry is computed at each
            // station and can change with its targets.
            var points = PointList.Select(item => new CalculatedPoint
            {
                CorridorCodes = new CorridorCodeCollection(item.Codes),
                SubassemblyBelongedTo = applied,
                StationOffsetElevationToBaseline = new Point3d(station, item.Offset, gradeElevation + item.Elevation),
                StationOffsetElevationToSubassembly = new Point3d(station, item.Offset, item.Elevation),
            }).ToList();
            var links = LinkList.Select(item => new CalculatedLink
            {
                CorridorCodes = new CorridorCodeCollection(item.Codes),
                SubassemblyBelongedTo = applied,
                CalculatedPoints = new CalculatedPointCollection(item.Points.Select(index => points[index])),
            }).ToList();
            var shapes = ShapeList.Select(item => new CalculatedShape
            {
                CorridorCodes = new CorridorCodeCollection(item.Codes),
                SubassemblyBelongedTo = applied,
                CalculatedLinks = new CalculatedLinkCollection(item.Links.Select(index => links[index])),
                Area = Area(item.Links.SelectMany(index => LinkList[index].Points).Distinct().Select(index => PointList[index]).ToList()),
            }).ToList();
            applied.Points = new CalculatedPointCollection(points);
            applied.Links = new CalculatedLinkCollection(links);
            applied.Shapes = new CalculatedShapeCollection(shapes);
            return applied;
        }

        /// <summary>Area of the polygon through the points in order (shoelace formula).</summary>
        private static double Area(List<AssemblyPoint> points)
        {
            double area = 0;
            for (int i = 0; i < points.Count; i++)
            {
                var a = points[i];
                var b = points[(i + 1) % points.Count];
                area += a.Offset * b.Elevation - b.Offset * a.Elevation;
            }
            return Math.Abs(area) / 2;
        }
    }
}
