using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;
using Autodesk.Civil.DatabaseServices.Styles;
using CorridorModel;
using Profile = Autodesk.Civil.DatabaseServices.Profile;

namespace CorridorNativeFull
{
    public partial class CorridorNative
    {
        /// <summary>
        /// Fills one alignment of the model from a corridor baseline: its horizontal geometry,
        /// the road and ground profiles, a region with its cross sections (one per applied
        /// assembly station) for every region holding assemblies, and the feature lines. The
        /// alignment is added to the model and to the roadway.
        /// </summary>
        private void ProcessBaselineNative(Baseline baseline, Corridor corridor, CorridorModel.Roadway roadway)
        {
            try
            {
                var oAlign = _ts.GetObject(baseline.AlignmentId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
                var wayProfile = _ts.GetObject(baseline.ProfileId, OpenMode.ForRead) as Profile;
                Profile groundProfile = null;
                foreach (ObjectId id in oAlign.GetProfileIds())
                {
                    var profile = _ts.GetObject(id, OpenMode.ForRead) as Profile;
                    if (profile != null && profile.ProfileType == ProfileType.ExistingGround)
                    {
                        groundProfile = profile;
                        break;
                    }
                }
                var corridorCodeSetStyle = _ts.GetObject(corridor.CodeSetStyleId, OpenMode.ForRead) as CodeSetStyle;

                var alignment = new CorridorModel.Alignment
                {
                    ID = baseline.BaselineGUID.ToString("B"),
                    AlignmentId = baseline.AlignmentId.ToString(),
                    Name = oAlign.Name,
                    Description = baseline.Name,
                    StationStart = baseline.StartStation,
                    StationEnd = baseline.EndStation,
                };

                // horizontal geometry; entities made of several parts are read part by part
                foreach (AlignmentEntity entity in oAlign.Entities)
                {
                    if (entity is AlignmentLine)
                    {
                        alignment.Intervals.Add(NativeGenerator.CreateLine((AlignmentLine)entity, baseline, wayProfile));
                    }
                    else if (entity is AlignmentArc)
                    {
                        var arc = (AlignmentArc)entity;
                        alignment.Intervals.Add(NativeGenerator.CreateCurve(arc, baseline, wayProfile, arc.PIPoint));
                    }
                    else if (entity is AlignmentSpiral)
                    {
                        alignment.Intervals.Add(NativeGenerator.CreateSpiral((AlignmentSpiral)entity, baseline, wayProfile));
                    }
                    else
                    {
                        for (int i = 0; i < entity.SubEntityCount; i++)
                        {
                            var subEntity = entity[i];
                            if (subEntity is AlignmentSubEntityLine)
                                alignment.Intervals.Add(NativeGenerator.CreateLine((AlignmentSubEntityLine)subEntity, baseline, wayProfile));
                            else if (subEntity is AlignmentSubEntityArc)
                                alignment.Intervals.Add(NativeGenerator.CreateCurve((AlignmentSubEntityArc)subEntity, baseline, wayProfile));
                            else if (subEntity is AlignmentSubEntitySpiral)
                                alignment.Intervals.Add(NativeGenerator.CreateSpiral((AlignmentSubEntitySpiral)subEntity, baseline, wayProfile));
                        }
                    }
                }

                // vertical geometry
                alignment.Profile.Name = oAlign.Name;
                AddProfileNative(alignment, wayProfile, CorridorModel.Alignment.WayProfileType, baseline);
                AddProfileNative(alignment, groundProfile, CorridorModel.Alignment.GroundProfileType, baseline);

                // regions and their cross sections
                int regionId = 0;
                foreach (BaselineRegion baselineRegion in baseline.BaselineRegions)
                {
                    var appliedAssemblies = baselineRegion.AppliedAssemblies;
                    if (appliedAssemblies.Count > 0)
                    {
                        var region = new CorridorModel.Region
                        {
                            Id = regionId,
                            Name = baselineRegion.Name,
                            AssemblyId = baselineRegion.AssemblyId.ToString(),
                        };
                        region.SetRange(baselineRegion.StartStation, baselineRegion.EndStation);
                        alignment.AddRegion(region);

                        var stations = baselineRegion.SortedStations().ToList();
                        // Additional sections close the region at its start and end, where the
                        // assembly stations do not reach them; they take the nearest applied
                        // assembly, set into the plane of the added station.
                        if (_generateRegionSections)
                        {
                            if (!stations.Contains(baselineRegion.StartStation))
                                stations.Insert(0, baselineRegion.StartStation);
                            if (!stations.Contains(baselineRegion.EndStation))
                                stations.Add(baselineRegion.EndStation);
                        }
                        _sectionsCount = stations.Count;

                        foreach (var station in stations)
                        {
                            var appliedAssembly = appliedAssemblies.OrderBy(item => Math.Abs(item.Station - station)).First();
                            var crossSect = new CrossSection();
                            var line = new List<Point3d>();
                            ProcessAppliedAssemblyNative(appliedAssembly, region, baseline, oAlign, wayProfile, groundProfile, alignment, crossSect, station, line, corridorCodeSetStyle);
                            // Added after processing: the previous section is the last one in the
                            // list while the shapes take their segments from it.
                            alignment.CrossSections.Add(crossSect);
                        }
                    }
                    ++regionId;
                }

                foreach (CorridorFeatureLine featureLine in baseline.FeatureLines)
                {
                    ProcessFeaturelineNative(featureLine, CorridorModel.LineType.Main, alignment);
                }

                roadway.AddAlignment(alignment);
                _landXML.Alignments.Add(alignment);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a profile of the drawing as a ProfAlign of the given type: a PVI per point, a
        /// parabolic curve where the point has a vertical curve.
        /// </summary>
        private void AddProfileNative(CorridorModel.Alignment alignment, Profile profile, int type, Baseline baseline)
        {
            if (profile == null)
            {
                return;
            }
            var profAlign = new ProfAlign { Name = profile.Name, Type = type };
            foreach (ProfilePVI pvi in profile.PVIs)
            {
                TextPoint2D point = pvi.VerticalCurveLength > 0 ? new ParaCurve { CurveLength = pvi.VerticalCurveLength } : new TextPoint2D();
                point.setText(pvi.Station, pvi.Elevation);
                var xyz = baseline.StationOffsetElevationToXYZ(new Point3d(pvi.Station, 0, pvi.Elevation));
                point.X = xyz.X;
                point.Y = xyz.Y;
                point.Z = xyz.Z;
                profAlign.Add(point);
            }
            alignment.Profile.Add(profAlign);
        }
    }
}
