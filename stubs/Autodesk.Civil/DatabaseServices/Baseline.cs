// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a corridor baseline.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>
    /// A corridor baseline: an alignment and its design profile, with regions of applied
    /// assemblies.
    /// </summary>
    public partial class Baseline
    {
        internal Alignment Alignment;
        internal Profile Profile;
        internal ObjectId FeatureLineStyleId;

        public Baseline()
        {
            BaselineRegions = new List<BaselineRegion>();
        }

        public string Name { get; set; }

        public Guid BaselineGUID { get; internal set; }

        public ObjectId AlignmentId
        {
            get { return Alignment != null ? Alignment.ObjectId : ObjectId.Null; }
        }

        public ObjectId ProfileId
        {
            get { return Profile != null ? Profile.ObjectId : ObjectId.Null; }
        }

        public double StartStation
        {
            get { return BaselineRegions.Count > 0 ? BaselineRegions.Min(item => item.StartStation) : Alignment.StartingStation; }
        }

        public double EndStation
        {
            get { return BaselineRegions.Count > 0 ? BaselineRegions.Max(item => item.EndStation) : Alignment.EndingStation; }
        }

        /// <summary>
        /// A plain List in this stub, where Civil 3D gives a BaselineRegionCollection.
        /// </summary>
        public List<BaselineRegion> BaselineRegions { get; private set; }

        internal double GradeElevation(double station)
        {
            return Profile != null ? Profile.ElevationAt(station) : 0;
        }

        /// <summary>
        /// (station, offset, elevation) to drawing coordinates: the plan point of the alignment,
        /// at the given elevation.
        /// </summary>
        public Point3d StationOffsetElevationToXYZ(Point3d soe)
        {
            var p = Alignment.PointLocation(soe.X, soe.Y);
            return new Point3d(p.X, p.Y, soe.Z);
        }

        /// <summary>
        /// One feature line for each coded point of the assemblies (by region order, subassembly
        /// and point index), through all stations of the baseline's regions.
        /// </summary>
        public IEnumerable<CorridorFeatureLine> FeatureLines
        {
            get
            {
                var lines = new Dictionary<string, List<FeatureLinePoint>>();
                var lastStation = new Dictionary<string, int>();
                int stationIndex = 0;
                foreach (var region in BaselineRegions)
                {
                    foreach (var applied in region.AppliedAssemblies)
                    {
                        int s = 0;
                        foreach (var sub in applied.GetAppliedSubassemblies())
                        {
                            int p = 0;
                            foreach (var point in sub.Points)
                            {
                                if (point.CorridorCodes.Count > 0)
                                {
                                    var key = s + "/" + p + "/" + point.CorridorCodes[0];
                                    if (!lines.ContainsKey(key))
                                        lines[key] = new List<FeatureLinePoint>();
                                    var soe = point.StationOffsetElevationToBaseline;
                                    int previous;
                                    lines[key].Add(new FeatureLinePoint
                                    {
                                        Station = soe.X,
                                        Offset = soe.Y,
                                        XYZ = StationOffsetElevationToXYZ(soe),
                                        IsBreak = lastStation.TryGetValue(key, out previous) && previous != stationIndex - 1,
                                    });
                                    lastStation[key] = stationIndex;
                                }
                                p++;
                            }
                            s++;
                        }
                        stationIndex++;
                    }
                }
                return lines.Select(item => new CorridorFeatureLine
                {
                    CodeName = item.Key.Substring(item.Key.LastIndexOf('/') + 1),
                    StyleId = FeatureLineStyleId,
                    FeatureLinePoints = item.Value,
                }).ToList();
            }
        }
    }
}
