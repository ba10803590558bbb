/*
 * Converts one Civil 3D corridor baseline and region into a RoadDataModel road part for the
 * balance tool. BuildRoadObject first stores the extension and its units bridge, then builds a
 * meter-based LandXMLProject with one road and one alignment. That alignment holds horizontal
 * elements chained by a running station, vertical profiles from profile PVIs, and cross sections
 * sampled from assembly points. It then validates the project, sets the scale factor and centre
 * translation, trims to the alignment's default range, picks the vertical and topology profiles,
 * and generates roads. Convert formats model messages with the same units bridge, so
 * BuildRoadObject must run first.
 */
using System.Collections;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
using Autodesk.AutoCAD.Runtime;
using Autodesk.Civil;
using Autodesk.Civil.DatabaseServices;
using REX.Common;
using REX.Bridges.Common.Extension.UserPreferences;
using REX.Common.Units.Formaters;
using REX.Bridges.Common.Extension.Civil3D.Units;
using REX.Bridges.Common.Extension.Civil3D.Pickers;
using REX.Common.Civil3D.CoordinateSystem;
using REX.Bridges.Common.CivilSupport;
using REX.Bridges.Common.Resources;
using RoadDataModel.Road;
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Road.Ribbon;
using RoadDataModel.Road.OffsetLimit;
using RoadDataModel.Road.LAS;
using RoadDataModel.Curves.Vertical;
using System.Linq;
using System;
using Autodesk.REX.Framework;
using REX.Bridges.Common;
using DBridgeRoadDataModel;

namespace REX.Bridges.Common.Extension.Civil3D
{
    /// <summary>
    /// This class is used to communicated with balance calculations classes.
    /// </summary>
    public class CivilRoadBuilder
    {
        private BExtensionCivilUnitsBridge units = null;
        /// <summary>
        /// Also assigned only in BuildRoadObject. It supplies the drawing database for the read
        /// transaction and the user preferences that hold the cross-section codes.
        /// </summary>
        private BExtensionCivil3D ExtensionCivil;

        /// <summary>
        /// Create RoadPart for the balance tool
        /// </summary>
        /// <param name="errors">List of errors that occurred in selecting of valid RoadPart</param>
        /// <param name="warnings">List of warnings that occurred in selecting of valid RoadPart</param>
        /// <param name="corridorName">Name of the corridor used to create this RoadDefinition</param>
        /// <returns>Valid RoadPart which was generated with the RoadDataModel</returns>
        public RoadPart BuildRoadObject(BExtensionCivil3D extensionCivil, ExtendedBaseline baseline, ExtendedRegion region,
                                  ComboItem topoProfile, List<UserMessage> errors, List<UserMessage> warnings, string corridorName)
        {
            // Both fields must be set before CreateLandXMLProject, because the private helpers it
            // calls read them rather than taking parameters.
            ExtensionCivil = extensionCivil;

            units = extensionCivil.Extension.UnitsBridge as BExtensionCivilUnitsBridge;


            // A project is always returned, even when preparation failed. Problems are reported by
            // appending to errors and warnings.
            LandXMLProject project = CreateLandXMLProject(baseline, region, topoProfile, corridorName, warnings, errors);
            

            // Continues only when the road exists and PrepareAlignment actually added its
            // alignment. Otherwise the method falls through and returns null.
            if (project.Roads.Count > 0 && project.Roads[0].Alignments.Count > 0)
            {
                List<UserMessage> infos = new List<UserMessage>();
                // Info messages are collected here and by later steps but never leave this method.
                // Only errors controls the flow.
                project.ValidateProject(errors, infos);

                // Counts every entry in the caller's list, including any that were there before
                // this call and the missing-profile message from PrepareProfiles. A single entry
                // stops the whole build.
                if (errors.Count == 0)
                {
                    // Initialize translation components        
                    RoadDataModel.LandXMLParser parser = new RoadDataModel.LandXMLParser(ExtensionCivil.Extension);
                    // Stores the size of one project linear unit (meter, from
                    // CreateLandXMLProject) expressed in the parser's base length unit.
                    ExtensionCivil.Extension.ScaleFactor = parser.ConvertLengthToBaseUnit(1.0, project.LinearUnit);

                    // Centres the geometry by translating it by the negative of the first
                    // alignment's centre point. Transformation is a static member of
                    // LandXMLProject, so it is shared with every project. If any step throws, the
                    // exception is swallowed and the values not yet assigned keep whatever they
                    // held before.
                    try
                    {
                        TemporaryXYZ centerPoint = project.Roads[0].Alignments[0].GetCenterPoint();
                        ExtensionCivil.Extension.CenterPoint = centerPoint;
                        GeometryTransformations translationMatrix = new GeometryTransformations();
                        translationMatrix.Translation(-centerPoint);
                        LandXMLProject.Transformation = translationMatrix;
                    }
                    catch
                    {
                    }

                    // One trim covers the alignment's default start to default end.
                    // PrepareAlignment derived these from the region stations and may have
                    // adjusted them.
                    TrimDescriptor td = new TrimDescriptor(0, 0, project.Roads[0].Alignments[0].GetDefaultStart(),
                                                               project.Roads[0].Alignments[0].GetDefaultEnd(),
                                                           null);

                    // The validate and generate calls take a list, but this path only ever selects
                    // this single trim.
                    List<TrimDescriptor> trims = new List<TrimDescriptor>();
                    trims.Add(td);

                    // Validates the list of trim descriptors (selected context of regions).                
                    project.ValidateAlignmentParts(trims, errors, infos, new List<AlignmentPart>());

                    // Generates selected alignment parts with linear geometries and prepared profiles and cross sections -> TrimmedAlignment
                    project.GenerateAlignmentParts(trims, errors, infos);

                    // Only the first generated part is used. When none was produced, the method
                    // returns null with the reasons in errors.
                    if (project.SelectedAlignmentParts.Count > 0)
                    {
                        AlignmentPart part = project.SelectedAlignmentParts[0];
                        // Group 0, profile 0 is the baseline's design profile, because
                        // PrepareProfiles always appends it first to the first vertical group.
                        part.DefineVerticalProfile(0, 0);
                        part.VerticalGroupIndex = 0;
                        part.VerticalProfileIndex = 0;

                        // Profile 1 of group 0 is the ground profile that the second
                        // PrepareProfiles call appends when a topoProfile was supplied.
                        part.DefineTopologyProfile(0, 1);
                        part.TopologyGroupIndex = 0;
                        part.TopologyProfileIndex = 1;

                        // Road generation reports through errors and infos. A false result or an
                        // empty SelectedRoadParts leads to the null return below.
                        bool result = project.GenerateRoads(errors, infos);

                        if (result)
                        {
                            if (project.SelectedRoadParts.Count > 0)
                            {
                                return project.SelectedRoadParts[0];
                            }
                        }
                    }
                }
            }

            // Reached on every failed path: no alignment, validation errors, no generated part, or
            // no generated road.
            return null;
        }

        /// <summary>
        /// Creates the project settings shared by this builder: the Civil3D source, no topography
        /// loading, selected roads only, and meters as the linear unit.
        /// </summary>
        public static LandXMLProject CreateLandXMLProject()
        {
            return new LandXMLProject()
            {
                Source = LandXMLProject.Sources.Civil3D,
                LoadTopography = false,
                LoadSelectedRoads = true,
                LinearUnit = LandXMLProject.Units.meter,
            };
        }

        /// <summary>
        /// Wraps the conversion in one RoadDefinition named after the corridor, then fills it
        /// through PrepareAlignment. The road is added to the project before the alignment exists,
        /// so a failure inside PrepareAlignment leaves the road with no alignment.
        /// </summary>
        private LandXMLProject CreateLandXMLProject(ExtendedBaseline baseline, ExtendedRegion region,
                                          ComboItem topoProfile,
                                          string corridorName, List<UserMessage> warnings, List<UserMessage> errors)
        {
            LandXMLProject project = CreateLandXMLProject();
            RoadDefinition road = new RoadDefinition(project);
            road.Name = corridorName;
            project.Roads.Add(road);

            // prepare alignment
            PrepareAlignment(baseline, road, region, topoProfile, warnings, errors);

            return project;
        }

        /// <summary>
        /// Initializes the alignment and converts data of geometry to road data model.
        /// </summary>
        /// <param name="baseLine">The civil baseline.</param>
        /// <param name="parentRoad">The parent road.</param>
        private void PrepareAlignment(ExtendedBaseline baseLine, RoadDefinition parentRoad,
                                       ExtendedRegion region, ComboItem topoProfile,
                                       List<UserMessage> warnings, List<UserMessage> errors)
        {
            RoadDataModel.Road.Alignment alignment = new RoadDataModel.Road.Alignment(parentRoad);

            alignment.Name = baseLine.AlignmentName;
            // Stations pass through FromInterfaceStation, so the model gets them in converted
            // units rather than drawing units.
            alignment.Start = units.FromInterfaceStation(baseLine.AlignmentStartingStation);
            alignment.Name = baseLine.AlignmentName;
            // Length is the converted span between the ending and starting stations, not the sum
            // of the entity lengths.
            alignment.Length = units.FromInterfaceStation(baseLine.AlignmentEndingStation - baseLine.AlignmentStartingStation);
            // This running station is passed by ref to each element parser. Each element starts at
            // the current value and then adds its own converted length. Example with identity
            // conversion: start 100, a line of 50 and an arc of 30 give the line start 100, the
            // arc start 150, and a final value of 180.
            double currentDistance = units.FromInterfaceStation(baseLine.AlignmentStartingStation);           

            // All Civil objects are read in this one transaction. If a step throws, such as the
            // NotImplementedException for unsupported spirals, the transaction is disposed without
            // Commit and the alignment is never added to the road.
            using (Transaction ts = ExtensionCivil.AcadDocumentRef.Database.TransactionManager.StartTransaction())
            {
                //Location of the alignment entities
                Autodesk.Civil.DatabaseServices.Alignment civilAlignment = ts.GetObject(baseLine.AlignmentObjectId, OpenMode.ForRead) as Autodesk.Civil.DatabaseServices.Alignment;
                Profile civilProfile = ts.GetObject(baseLine.ProfileObjectId, OpenMode.ForRead) as Profile;
                // The topography profile is optional. It is resolved only when the caller picked
                // one.
                Profile topoProf = topoProfile != null ? ts.GetObject(topoProfile.ObjectId, OpenMode.ForRead) as Profile : null;

                if (civilAlignment.Entities.Count > 0)
                {
                    try
                    {
                        // Walks the entities as a linked chain, starting at FirstEntity and
                        // following EntityAfter until the id is 0. This keeps the horizontal
                        // elements in along-alignment order. An EntityNotFoundException ends the
                        // walk and keeps the elements already added; other exceptions propagate.
                        int fe = civilAlignment.Entities.FirstEntity;
                        while (fe != 0)
                        {
                            AlignmentEntity ae = civilAlignment.Entities.EntityAtId(fe);
                            PrepareAlignmentPart(ae, ref currentDistance, alignment.HorizontalProfile);
                            fe = ae.EntityAfter;
                        }
                    }
                    catch (EntityNotFoundException ex)
                    {
                        ex.GetType();
                    }
                }

                // The design profile is called with validate true, so a missing profile adds an
                // error. baseLine.Index minus one becomes the position in the corridor's Baselines
                // collection that PrepareProfiles uses for 3D PVI points.
                PrepareProfiles(civilProfile, alignment, errors, true, baseLine.Corridor.ObjectId, ts, baseLine.Index - 1);
                if (topoProfile != null)
                {
                    // The ground profile is added with validate false, after the design profile.
                    // That order fixes its index at 1 within the first vertical group.
                    PrepareProfiles(topoProf, alignment, errors, false, baseLine.Corridor.ObjectId, ts, baseLine.Index - 1);
                }

                PrepareCrossSections(region, baseLine, alignment, ts);

                // Reached only when every preceding step completed, which is what the
                // Alignments.Count check in BuildRoadObject relies on.
                parentRoad.Alignments.Add(alignment);

                ts.Commit();
            }

            // The default selection comes from the region's stations and is set after the
            // transaction. SetAppropriateDefaultStartEndStations may then adjust it and report
            // through warnings.
            alignment.DefaultSelectionStart = units.FromInterfaceStation(region.StartStation);
            alignment.DefaultSelectionEnd = units.FromInterfaceStation(region.EndStation);
            alignment.SetAppropriateDefaultStartEndStations(warnings);
        }

        /// <summary>
        /// Adds one model cross section per sorted region station, holding left and right offset
        /// and slope from the assembly points found by the first matching preferred code.
        /// </summary>
        private void PrepareCrossSections(ExtendedRegion region, ExtendedBaseline baseLine, RoadDataModel.Road.Alignment alignment, Transaction ts)
        {
            Corridor corridor = ts.GetObject(baseLine.Corridor.ObjectId, OpenMode.ForRead) as Corridor;

            Baseline currentBaseLine = null;
            // The extended baseline is not the Civil Baseline itself. It is matched by alignment
            // id, profile id and region count, and the first match wins. When none matches, no
            // cross sections are added at all.
            foreach (Baseline b in corridor.Baselines)
            {
                if (b.AlignmentId == baseLine.AlignmentObjectId && b.ProfileId == baseLine.ProfileObjectId && b.BaselineRegions.Count == baseLine.Regions.Count)
                {
                    currentBaseLine = b;
                    break;
                }
            }

            if (currentBaseLine != null)
            {
                foreach (double sta in region.SortedStations)
                {
                    RoadDataModel.Road.CrossSection cs = new RoadDataModel.Road.CrossSection(alignment);
                    // The model station is converted, but the assembly lookup below uses the raw
                    // drawing-unit station sta.
                    cs.Sta = units.FromInterfaceStation(sta);

                    cs.StaName = units.FormatStation(cs.Sta);

                    AppliedAssembly asm = currentBaseLine.GetAppliedAssemblyAtStation(sta);

                    if (asm != null)
                    {
                        CalculatedPointCollection points = null;

                        // The code list comes from user preferences and is read for every station.
                        CrossSectionCodesSection section = ExtensionCivil.Extension.UserPreferences.SettingsDictionary["CrossSectionCodes"] as CrossSectionCodesSection;

                        List<string> codes = section.GetListOfAllCodes().ToList();

                        // Codes are tried in preference order, and the first code that yields at
                        // least one point is used. When none yields points, points holds the
                        // result for the last code.
                        foreach (string s in codes)
                        {
                            points = asm.GetPointsByCode(s);

                            if (points != null && points.Count > 0)
                            {
                                break;
                            }
                        }

                        // points is still null when the code list is empty or the last call
                        // returned null. That station is then skipped and gets no cross section. A
                        // missing assembly or an empty point set, by contrast, still adds a cross
                        // section with no offsets.
                        if (points == null)
                        {
                            continue;
                        }

                        IEnumerator enumerator = points.GetEnumerator();

                        CrossSectionPntCollection csPoints = new CrossSectionPntCollection();

                        while (enumerator.MoveNext())
                        {
                            var id = enumerator.Current as CalculatedPoint;
                            // The point is in station, offset, elevation form relative to the
                            // baseline. Y is the offset and Z the elevation, so each model point
                            // is an (offset, elevation) pair.
                            Point3d pnt = id.StationOffsetElevationToBaseline;

                            double xx = units.FromInterfaceLength(pnt.Y);
                            double yy = units.FromInterfaceLength(pnt.Z);

                            csPoints.Add(new CrossSectionPnt(xx, yy));
                        }

                        // When no left or right definition is found, that side's offset and slope
                        // keep the CrossSection defaults.
                        CrossSectionPnt left = csPoints.GetLeftDefinition();
                        if (left != null)
                        {
                            cs.LeftOffset = left.Offset;
                            cs.LeftSlope = left.Slope;
                        }

                        CrossSectionPnt right = csPoints.GetRightDefinition();

                        if (right != null)
                        {
                            cs.RightOffset = right.Offset;
                            cs.RightSlope = right.Slope;
                        }

                        csPoints.Clear();
                    }

                    // Added in station order, following SortedStations.
                    alignment.PureCrossSectionsList.Add(cs);
                }
            }
        }

        /// <summary>
        /// Appends one ProfAlign built from a Civil profile's PVIs to the alignment's first
        /// vertical group. The optional corridor baseline is used to give each PVI a 3D location.
        /// </summary>
        private void PrepareProfiles(Profile civilProfile, RoadDataModel.Road.Alignment alignment, List<UserMessage> errors, bool validate, ObjectId corridorId, Transaction ts, int index)
        {
            // Only the design-profile call, with validate true, reports a missing profile. It adds
            // the message and returns before touching the alignment.
            if (civilProfile == null & validate)
            {
                errors.Add(new UserMessage(Strings.BCivilIntegration.profilemustBeSet));
                return;
            }

            // prepare vertical profiles
            VerticalProfile vertDefinition = null;
            // The first call creates the group and names it after this profile. Later calls reuse
            // group 0, so profiles accumulate in call order: design first, ground second.
            if (alignment.VerticalProfile == null || alignment.VerticalProfile.Count == 0)
            {
                vertDefinition = new VerticalProfile();
                vertDefinition.Name = civilProfile.Name;
            }
            else
            {
                vertDefinition = alignment.VerticalProfile[0];
            }

            ProfAlign Fallprofil = new ProfAlign();
            Fallprofil.Name = civilProfile.Name;
            // pvis refers to the ProfAlign's own PVI list, so adding to it fills Fallprofil
            // directly.
            List<RoadDataModel.Road.PVI> pvis = Fallprofil.PVIPoits;

            IEnumerator pviEnumerator = civilProfile.PVIs.GetEnumerator();

            Baseline baseLine = null;
            // now test for gplobal index
            Corridor cor = ts.GetObject(corridorId, OpenMode.ForRead) as Corridor;

            // The index is only compared with the upper bound. When it is out of range or the
            // corridor is not found, GeomPoint is left unset for every PVI.
            if (cor != null && (index < cor.Baselines.Count))
            {
                baseLine = cor.Baselines[index];
            }

            while (pviEnumerator.MoveNext())
            {
                ProfilePVI pvip = pviEnumerator.Current as ProfilePVI;

                RoadDataModel.Road.PVI pvi = new RoadDataModel.Road.PVI();
                // Both Length and X take the converted station, and Y takes the converted
                // elevation.
                pvi.PviPoint.Length = units.FromInterfaceStation(pvip.Station);
                pvi.PviPoint.X = units.FromInterfaceStation(pvip.Station);
                pvi.PviPoint.Y = units.FromInterfaceElevation(pvip.Elevation);

                if (baseLine != null)
                {
                    // Uses the raw drawing-unit station with zero offset and zero elevation, so
                    // the point lies on the baseline. The resulting XYZ is stored without passing
                    // through the units bridge.
                    Autodesk.AutoCAD.Geometry.Point3d pnt = new Autodesk.AutoCAD.Geometry.Point3d(pvip.Station, 0, 0);
                    
                    Autodesk.AutoCAD.Geometry.Point3d pnt1 = baseLine.StationOffsetElevationToXYZ(pnt);

                    pvi.GeomPoint = new RoadDataModel.Common.SpaceXYZ(pnt1.X, pnt1.Y, pnt1.Z);
                }

                ProfileEntityType type = ProfileEntityType.None;

                // The type stays None when there is no vertical curve or when reading it throws.
                // Such a PVI becomes a line with no length.
                try
                {
                    if (pvip.VerticalCurve != null)
                    {
                        type = pvip.PVIType;
                    }
                }
                catch
                {
                }

                // Tangent maps to a line that keeps the curve length, both parabola kinds map to
                // ParaCurve, and Circular maps to CircCurve with a radius when the curve is a
                // ProfileCircular. Any other type leaves pvi.Type at its default.
                switch (type)
                {
                    case ProfileEntityType.None:
                        pvi.Type = RoadDataModel.Road.PVI.PVIType.line;
                        break;
                    case ProfileEntityType.Tangent:
                        pvi.Type = RoadDataModel.Road.PVI.PVIType.line;
                        pvi.Length = units.FromInterfaceLength(pvip.VerticalCurve.Length);
                        break;
                    case ProfileEntityType.ParabolaSymmetric:
                        pvi.Type = RoadDataModel.Road.PVI.PVIType.ParaCurve;
                        pvi.Length = units.FromInterfaceLength(pvip.VerticalCurve.Length);
                        break;
                    case ProfileEntityType.ParabolaAsymmetric:
                        pvi.Type = RoadDataModel.Road.PVI.PVIType.ParaCurve;
                        pvi.Length = units.FromInterfaceLength(pvip.VerticalCurve.Length);
                        break;
                    case ProfileEntityType.Circular:
                        pvi.Type = RoadDataModel.Road.PVI.PVIType.CircCurve;
                        pvi.Length = units.FromInterfaceLength(pvip.VerticalCurve.Length);

                        ProfileCircular cirp = pvip.VerticalCurve as ProfileCircular;
                        if (cirp != null)
                        {
                            pvi.Radius = units.FromInterfaceLength(cirp.Radius);
                        }

                        break;
                }

                pvis.Add(pvi);
            }

            vertDefinition.ProfileAlignments.Add(Fallprofil);

            alignment.VerticalProfile.Add(vertDefinition);
        }

        /// <summary>
        /// Converts the civil alignment part to the horizontal element present in the RoadDataModel.
        /// </summary>
        /// <param name="entity">The alignment element.</param>
        private void PrepareAlignmentPart(AlignmentEntity entity, ref double currentDistance, List<IHorizontalElement> profileList)
        {
            // Maps one Civil alignment entity to one or more model horizontal elements. Compound
            // entities are split into their sub-entities in geometric order, and each one advances
            // currentDistance. The listed spiral combinations throw, and PrepareAlignment's catch
            // does not stop that, so the whole build aborts. A type matched by no case adds
            // nothing and leaves the station unchanged.
            switch (entity.EntityType)
            {
                case AlignmentEntityType.Arc:
                    {
                        AlignmentArc arc = null;
                        arc = entity as AlignmentArc;
                        profileList.Add(AlignmentParseArc(arc, ref currentDistance));
                    }
                    break;
                

                case AlignmentEntityType.SpiralLine:
                case AlignmentEntityType.LineSpiral:
                case AlignmentEntityType.SpiralCurve:
                case AlignmentEntityType.CurveSpiral:
                case AlignmentEntityType.SpiralSpiral:
                case AlignmentEntityType.SpiralSpiralCurve:
                case AlignmentEntityType.CurveSpiralSpiral:

                    throw new System.NotImplementedException("Alignment type: " + entity.EntityType + " is not supported");
                case AlignmentEntityType.Line:
                    {
                        AlignmentLine line = null;
                        line = entity as AlignmentLine;
                        profileList.Add(AlignmentParseLine(line, ref currentDistance));
                    }
                    break;
                case AlignmentEntityType.Spiral:
                    {
                        AlignmentSpiral spiral = null;
                        spiral = entity as AlignmentSpiral;
                        profileList.Add(AlignmentParseSpiral(spiral, ref currentDistance));
                    }
                    break;
                case AlignmentEntityType.SpiralCurveSpiral:
                    {
                        AlignmentSCS scs = null;
                        scs = entity as AlignmentSCS;
                        profileList.Add(AlignmentParseSpiral(scs.SpiralIn, ref currentDistance));
                        profileList.Add(AlignmentParseArc(scs.Arc, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(scs.SpiralOut, ref currentDistance));
                    }
                    break;
                case AlignmentEntityType.SpiralCurveSpiralCurveSpiral:
                    {
                        AlignmentSCSCS scscs = null;
                        scscs = entity as AlignmentSCSCS;

                        profileList.Add(AlignmentParseSpiral(scscs.Spiral1, ref currentDistance));
                        profileList.Add(AlignmentParseArc(scscs.Arc1, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(scscs.Spiral2, ref currentDistance));
                        profileList.Add(AlignmentParseArc(scscs.Arc2, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(scscs.Spiral3, ref currentDistance));
                    }
                    break;
                case AlignmentEntityType.SpiralCurveSpiralSpiralCurveSpiral:
                    {
                        AlignmentSCSSCS scssc = null;
                        scssc = entity as AlignmentSCSSCS;

                        profileList.Add(AlignmentParseSpiral(scssc.Spiral1, ref currentDistance));
                        profileList.Add(AlignmentParseArc(scssc.Arc1, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(scssc.Spiral2, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(scssc.Spiral3, ref currentDistance));
                        profileList.Add(AlignmentParseArc(scssc.Arc2, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(scssc.Spiral4, ref currentDistance));
                    }
                    break;
                case AlignmentEntityType.SpiralLineSpiral:
                    {
                        AlignmentSTS sts = null;
                        sts = entity as AlignmentSTS;

                        profileList.Add(AlignmentParseSpiral(sts.SpiralIn, ref currentDistance));
                        profileList.Add(AlignmentParseLine(sts.Tangent, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(sts.SpiralOut, ref currentDistance));
                    }
                    break;
                case AlignmentEntityType.SpiralSpiralCurveSpiralSpiral:
                    {
                        AlignmentSSCSS ssc = null;
                        ssc = entity as AlignmentSSCSS;

                        profileList.Add(AlignmentParseSpiral(ssc.Spiral1, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(ssc.Spiral2, ref currentDistance));
                        profileList.Add(AlignmentParseArc(ssc.Arc, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(ssc.Spiral3, ref currentDistance));
                        profileList.Add(AlignmentParseSpiral(ssc.Spiral4, ref currentDistance));
                    }
                    break;
            }
        }

        /// <summary>
        /// Only X and Y are used, so the element is planar. It starts at the current station, and
        /// then the station moves on by the converted entity length.
        /// </summary>
        private IHorizontalElement AlignmentParseLine(AlignmentLine line, ref double currentDistance)
        {
            SpaceXYZ startPoint = units.FromInterfacePoint(new SpaceXYZ(line.StartPoint.X, line.StartPoint.Y));
            SpaceXYZ endPoint = units.FromInterfacePoint(new SpaceXYZ(line.EndPoint.X, line.EndPoint.Y));

            HorizontalLine hl = new HorizontalLine(startPoint, endPoint, currentDistance);

            currentDistance += units.FromInterfaceLength(line.Length);

            return hl;
        }

        /// <summary>
        /// Same conversion as the entity overload, applied to a line that sits inside a compound
        /// entity.
        /// </summary>
        private IHorizontalElement AlignmentParseLine(AlignmentSubEntityLine line, ref double currentDistance)
        {
            SpaceXYZ startPoint = units.FromInterfacePoint(new SpaceXYZ(line.StartPoint.X, line.StartPoint.Y));
            SpaceXYZ endPoint = units.FromInterfacePoint(new SpaceXYZ(line.EndPoint.X, line.EndPoint.Y));

            HorizontalLine hl = new HorizontalLine(startPoint, endPoint, currentDistance);

            currentDistance += units.FromInterfaceLength(line.Length);

            return hl;
        }

        /// <summary>
        /// Builds a clothoid from the converted end points and length, then copies its radii,
        /// tangents and total offsets.
        /// </summary>
        private IHorizontalElement AlignmentParseSpiral(AlignmentSpiral spiral, ref double currentDistance)
        {
            SpaceXYZ startPoint = units.FromInterfacePoint(new SpaceXYZ(spiral.StartPoint.X, spiral.StartPoint.Y));
            SpaceXYZ endPoint = units.FromInterfacePoint(new SpaceXYZ(spiral.EndPoint.X, spiral.EndPoint.Y));

            double length = units.FromInterfaceLength(spiral.Length);
            Clothoid clot = new Clothoid(startPoint, endPoint, length, currentDistance);

            clot.RadiusEnd = units.FromInterfaceLength(spiral.RadiusOut);
            clot.RadiusStart = units.FromInterfaceLength(spiral.RadiusIn);
            clot.TanShort = units.FromInterfaceLength(spiral.ShortTangent);
            clot.TanLong = units.FromInterfaceLength(spiral.LongTangent);
            clot.TotalX = units.FromInterfaceLength(spiral.TotalX);
            clot.TotalY = units.FromInterfaceLength(spiral.TotalY);

            // When reading SPIPoint throws, PI is left unset. Here X and Y are converted
            // separately as lengths, while the sub-entity overload converts the whole point with
            // FromInterfacePoint.
            try
            {
                SpaceXYZ pi = new SpaceXYZ();
                pi.X = units.FromInterfaceLength(spiral.SPIPoint.X);
                pi.Y = units.FromInterfaceLength(spiral.SPIPoint.Y);

                clot.PI = pi;
            }
            catch
            {
            }

            currentDistance += length;

            return clot;
        }

        /// <summary>
        /// Same clothoid mapping for a spiral that sits inside a compound entity. Its SPIPoint is
        /// read without a guard.
        /// </summary>
        private IHorizontalElement AlignmentParseSpiral(AlignmentSubEntitySpiral spiral, ref double currentDistance)
        {
            SpaceXYZ startPoint = units.FromInterfacePoint(new SpaceXYZ(spiral.StartPoint.X, spiral.StartPoint.Y));
            SpaceXYZ endPoint = units.FromInterfacePoint(new SpaceXYZ(spiral.EndPoint.X, spiral.EndPoint.Y));

            double length = units.FromInterfaceLength(spiral.Length);
            Clothoid clot = new Clothoid(startPoint, endPoint, length, currentDistance);

            clot.RadiusEnd = units.FromInterfaceLength(spiral.RadiusOut);
            clot.RadiusStart = units.FromInterfaceLength(spiral.RadiusIn);
            clot.TanShort = units.FromInterfaceLength(spiral.ShortTangent);
            clot.TanLong = units.FromInterfaceLength(spiral.LongTangent);
            clot.TotalX = units.FromInterfaceLength(spiral.TotalX);
            clot.TotalY = units.FromInterfaceLength(spiral.TotalY);

            Point2d pi = spiral.SPIPoint;

            clot.PI = units.FromInterfacePoint(new SpaceXYZ(spiral.SPIPoint.X, spiral.SPIPoint.Y));

            currentDistance += length;

            return clot;
        }

        /// <summary>
        /// The arc keeps its converted centre and radius, and the station moves on by the converted
        /// arc length.
        /// </summary>
        private IHorizontalElement AlignmentParseArc(AlignmentArc arc, ref double currentDistance)
        {
            SpaceXYZ startPoint = units.FromInterfacePoint(new SpaceXYZ(arc.StartPoint.X, arc.StartPoint.Y));
            SpaceXYZ endPoint = units.FromInterfacePoint(new SpaceXYZ(arc.EndPoint.X, arc.EndPoint.Y));
            double length = units.FromInterfaceLength(arc.Length);
            HorizontalArc circle = new HorizontalArc(startPoint, endPoint, length, currentDistance);
            circle.Center = units.FromInterfacePoint(new SpaceXYZ(arc.CenterPoint.X, arc.CenterPoint.Y));
            currentDistance += length;
            circle.Radius = units.FromInterfaceLength(arc.Radius);
            return circle;
        }

        /// <summary>
        /// Same arc mapping for the arc part of a compound entity.
        /// </summary>
        private IHorizontalElement AlignmentParseArc(AlignmentSubEntityArc arc, ref double currentDistance)
        {
            SpaceXYZ startPoint = units.FromInterfacePoint(new SpaceXYZ(arc.StartPoint.X, arc.StartPoint.Y));
            SpaceXYZ endPoint = units.FromInterfacePoint(new SpaceXYZ(arc.EndPoint.X, arc.EndPoint.Y));
            double length = units.FromInterfaceLength(arc.Length);
            HorizontalArc circle = new HorizontalArc(startPoint, endPoint, length, currentDistance);
            circle.Center = units.FromInterfacePoint(new SpaceXYZ(arc.CenterPoint.X, arc.CenterPoint.Y));
            currentDistance += length;
            circle.Radius = units.FromInterfaceLength(arc.Radius);
            return circle;
        }

        /// <summary>
        /// Wraps a model message as an extension error or warning with an empty first argument. It
        /// relies on units, so it must run after BuildRoadObject.
        /// </summary>
        public BExtensionError Convert(UserMessage message, bool isError)
        {
            string converted = ConvertUserMessage(message);
            REXErrorLevel level = isError ? REXErrorLevel.Error : REXErrorLevel.Warning;
            return new BExtensionError("",converted, level);
        }

        /// <summary>
        /// Builds the format arguments in parameter order. A parameter whose type is none of
        /// String, Length, Station or Angle adds nothing, so later values move to lower placeholder
        /// positions.
        /// </summary>
        private string ConvertUserMessage(UserMessage message)
        {
            List<object> parameters = new List<object>();

            foreach (MessageParam p in message.Parameters)
            {
                switch (p.Type)
                {
                    case MessageParam.ParamType.String:
                        parameters.Add(p.Value != null ? p.Value.ToString() : "");
                        break;
                    case MessageParam.ParamType.Length:
                    // Doubles are formatted through the units bridge: Length as a display length,
                    // Station as an interface station. Any other value uses ToString, and null
                    // becomes "".
                    case MessageParam.ParamType.Station:
                        // Length values should be converted to require format.
                        if (p.Value is double)
                        {
                            double val = (double)p.Value;

                            if (p.Type == MessageParam.ParamType.Length)
                            {
                                parameters.Add(units.AsDisplayLength(val));
                            }
                            else
                            {
                                parameters.Add(units.AsInterfaceStation(val));
                            }
                        }
                        else
                        {
                            parameters.Add(p.Value != null ? p.Value.ToString() : "");
                        }

                        break;
                    // Doubles are formatted as display angles, and other values fall back to
                    // ToString or "".
                    case MessageParam.ParamType.Angle:
                        // Angle values should be converted to require format.
                        if (p.Value is double)
                        {
                            double val = (double)p.Value;

                            parameters.Add(units.AsDisplayAngle(val));
                        }
                        else
                        {
                            parameters.Add(p.Value != null ? p.Value.ToString() : "");
                        }
                        break;
                }
            }

            // string.Format throws a FormatException if the message uses more placeholders than
            // there are collected arguments. Example: "Station {0} is outside" with one double
            // Station parameter gets that station in interface format.
            return string.Format(message.Message, parameters.ToArray());
        }
    }
}
