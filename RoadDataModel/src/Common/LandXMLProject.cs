/*
 * Holds a road project (units, roads with their alignments, terrain surfaces and topography
 * settings) and turns user trims into alignment parts and then road parts. Trims are checked
 * against alignment bounds, vertical profiles and each other by ValidateAlignmentParts and
 * ValidateAlignmentPart. GenerateAlignmentParts then cuts them out of their alignments into
 * SelectedAlignmentParts, and GenerateRoads builds a RoadPart from each of those, offset by the
 * current movement vector. SetHorizontalRotation and ClearHorizontalRotation turn all plan
 * geometry and surface points about a stored point and keep the angle so the turn can be undone.
 * GetTopologyPoints returns the shifted surface points, optionally limited to the topography
 * frame. Serialization goes through SerializationHelper in both directions.
 */
using RoadDataModel.Common.BindingObject.Widgets;
using RoadDataModel.Common.Controls;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.KML;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Road;
using RoadDataModel.Serialization;
using RoadDataModel.Topography;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace RoadDataModel.Common
{
    /// <summary>
    /// Implements ISerializable, so the SerializationInfo constructor and GetObjectData below form
    /// a pair; both hand this type to SerializationHelper with the same final argument.
    /// </summary>
    [Serializable]
    public class LandXMLProject : ISerializable
    {
        #region ENUMS
        /// <summary>
        /// The two-point constructor sets None; a project from the default constructor reads as
        /// LandXML, the first member, until Source is assigned. GenerateAlignmentParts restores
        /// profile choices on re-trimmed parts only when Source is not None.
        /// </summary>
        public enum Sources { LandXML, Civil3D, None }
        /// <summary>
        /// Both constructors set create, and GetTopologyProject copies the value across.
        /// </summary>
        public enum ActionTypes { create, update }

        /// <summary>
        /// One enum types every unit property below. A unit property that is never assigned reads
        /// as meter, the first member.
        /// </summary>
        public enum Units
        {
            meter, squareMeter, cubicMeter,
            decimal_degrees,
            mmHG, celsius,
            milimeter, centimeter, kilometer,
            foot, inch, mile, USSurveyFoot,
            yard, decimeter
        }
        #endregion

        #region PROPERLTIES

        /// <summary>
        /// Only LinearUnit is set by the two-point constructor (to meter); the other unit
        /// properties keep their enum default unless assigned or loaded.
        /// </summary>
        [SerializedName("LinearUnit")]
        public Units LinearUnit { get; set; }

        [SerializedName("AreaUnit")]
        public Units AreaUnit { get; set; }

        [SerializedName("VolumeUnit")]
        public Units VolumeUnit { get; set; }

        [SerializedName("TemperatureUnit")]
        public Units TemperatureUnit { get; set; }

        [SerializedName("PressureUnit")]
        public Units PressureUnit { get; set; }

        [SerializedName("AnglularUnit")]
        public Units AnglularUnit { get; set; }

        [SerializedName("DirectionUnit")]
        public Units DirectionUnit { get; set; }

        /// <summary>
        /// TrimDescriptor.RoadId indexes this list and AlignmentId indexes each road's Alignments,
        /// so reordering either list changes what existing trims refer to.
        /// </summary>
        [SerializedName("Roads")]
        public List<RoadDefinition> Roads { get; set; }

        /// <summary>
        /// Topography.TopographySurfaceId indexes this list; ClearTopologyData and
        /// GetTopologyPoints read the surface at that index.
        /// </summary>
        [SerializedName("Surfaces")]
        public List<Surface> Surfaces { get; set; }

        /// <summary>
        /// Rebuilt from SelectedAlignmentParts by SynchronizationTrimsWithAlignmentParts. The
        /// two-point constructor seeds it with one trim over the whole generated alignment.
        /// </summary>
        [SerializedName("TrimDescriptions")]
        public List<TrimDescriptor> TrimDescriptions { get; set; }

        [SerializedName("Topography")]
        public TopographyDefinition Topography { get; set; }

        /// <summary>
        /// When false, ClearTopologyData(false) discards every surface instead of keeping the
        /// selected one.
        /// </summary>
        [SerializedName("LoadTopography")]
        public bool LoadTopography { get; set; }

        [SerializedName("LoadSelectedRoads")]
        public bool LoadSelectedRoads { get; set; }

        /// <summary>
        /// Output of GenerateRoads, which clears it at the start of each call.
        /// </summary>
        [SerializedName("SelectedRoadParts")]
        public List<RoadPart> SelectedRoadParts { get; set; }

        /// <summary>
        /// Filled by GenerateAlignmentParts and GenerateAlignmentPart, which replace parts in place
        /// so list order is kept. It drives GenerateRoads, SynchronizationTrimsWithAlignmentParts
        /// and the geometric-centre movement.
        /// </summary>
        [SerializedName("SelectedAlignmentParts")]
        public List<AlignmentPart> SelectedAlignmentParts { get; set; }

        /// <summary>
        /// Provides the offset added to generated road parts and returned topography points. It may
        /// be null, which MovementVector treats as no offset.
        /// </summary>
        [SerializedName("MovementInformation")]
        public IMovementDefinition MovementInformation { get; set; }

        [SerializedName("ProjectName")]
        public string ProjectName { get; set; }

        /// <summary>
        /// Angle last applied by SetHorizontalRotation about RotationPoint. ClearHorizontalRotation
        /// turns back by its negative, so it has to match the rotation actually applied to the
        /// geometry.
        /// </summary>
        [SerializedName("ZRotation")]
        public double ZRotation { get; set; }

        [SerializedName("ProjectFilePath")]
        public string ProjectFilePath { get; set; }

        [SerializedName("Source")]
        public Sources Source { get; set; }

        [SerializedName("ActionType")]
        public ActionTypes ActionType { get; set; }
        #endregion 

        #region CONSTANTS
        #endregion

        #region VARSIABLES

        /// <summary>
        /// Współrzędne geograficzne - transformacje rzutów geocentrycznych na ramkę - używane tylko w aplikacji
        /// </summary>
        [NonSerialized]
        private static GeometryTransformations transformation;

        /// <summary>
        /// Współrzędne punktu rotacji drogi wokół osi Z (przy zmianie punktu przylokowania). 
        /// Używane tylko w aplikacji.
        /// </summary>
        [SerializedName("RotationPoint")]
        private SpaceXYZ RotationPoint = new SpaceXYZ(0, 0, 0);

        /// <summary>
        /// Czy przyłokować środek model do środka sceny
        /// </summary>
        [SerializedName("m_assignCenterPointCoordinates")]
        private bool m_assignCenterPointCoordinates = true;
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Static, so one value is shared by every project instance. Transform below takes its own
        /// argument and does not read this property.
        /// </summary>
        public static GeometryTransformations Transformation
        {
            get { return transformation; }
            set { transformation = value; }
        }
        
        /// <summary>
        /// Asks MovementInformation for the vector on every read, so it always reflects the current
        /// movement object. With none set it yields a zero vector, so callers can add it without a
        /// null check.
        /// </summary>
        private SpaceXYZ MovementVector
        {
            get
            {
                if (MovementInformation != null)
                    return MovementInformation.GetMovementVector();
                else
                    return new SpaceXYZ(0.0, 0.0, 0.0);
            }
        }

        /// <summary>
        /// Wraps the serialized field, which starts true under every constructor through its field
        /// initializer; GetTopologyProject copies it.
        /// </summary>
        public bool AssignCenterPointCoordinates {
            get {
                return m_assignCenterPointCoordinates;
            }
            set {
                m_assignCenterPointCoordinates = value;
            }
        }
        #endregion
        #region CONSTRUCTORS
        /// <summary>
        /// Construtor from XML LandXML
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public LandXMLProject(SerializationInfo info, StreamingContext context)
        {
            // Field initializers have already run, so RotationPoint and
            // m_assignCenterPointCoordinates hold their defaults until the helper overwrites them.
            // This constructor creates none of the lists itself; whatever they hold after loading
            // comes from the helper.
            SerializationHelper.DeserializeObjectContent(this, typeof(LandXMLProject), info, context, false);
        }

        /// <summary>
        /// Default constructs for empty project
        /// </summary>
        public LandXMLProject()
        {
            // Starts an empty project: empty lists, no Topography or MovementInformation, selected
            // roads to be loaded and the create action.
            ProjectName = Texts.DEF_ProjectName; 

            Roads = new List<RoadDefinition>();
            Surfaces = new List<Surface>();
            
            SelectedRoadParts = new List<RoadPart>();
            SelectedAlignmentParts = new List<AlignmentPart>();
            TrimDescriptions = new List<TrimDescriptor>();

            LoadSelectedRoads = true;

            ActionType = ActionTypes.create;
        }

        /// <summary>
        /// Costructor for new Project
        /// </summary>
        public LandXMLProject(SpaceXYZ startPoint, SpaceXYZ endPoint) : this()
        {
            // Builds one road with one alignment on a straight line from startPoint to endPoint, a
            // two-point vertical profile and evenly spaced cross-sections. Both points need a Z
            // value, because it is read with .Value.
            ActionType = ActionTypes.create;

            LinearUnit = Units.meter;

            Source = Sources.None;


            RoadDefinition road = new RoadDefinition(this);
            road.Name = Texts.DEF_RoadName;

            Alignment alignment = new Alignment(road);
            alignment.Name = Texts.DEF_AlignmentName;

            // Clones are flattened to Z = 0 so the plan line carries no height and the caller's
            // points stay unchanged; the heights go into the vertical profile instead.
            SpaceXYZ start90deg = startPoint.Clone();
            SpaceXYZ end90deg = endPoint.Clone();
            start90deg.Z = 0;
            end90deg.Z = 0;
            
            HorizontalLine line = new HorizontalLine(start90deg, end90deg, 0);

            alignment.HorizontalProjection.Add(line);

            ProfAlign profAlign = new ProfAlign();
            profAlign.Name = " ";

            PVI pviPOINT = new PVI();
            pviPOINT.Type = PVI.PVIType.line;
            // Each PVI puts the station in X and the height in Y: station 0 at the start height
            // and station line.Length at the end height, giving one straight grade over the whole
            // line.
            pviPOINT.PviPoint = new SpaceXYZ(0,startPoint.Z.Value,0);
            profAlign.PVIPoits.Add(pviPOINT);

            PVI pviPOINT1 = new PVI();
            pviPOINT1.Type = PVI.PVIType.line;
            pviPOINT1.PviPoint = new SpaceXYZ(line.Length, endPoint.Z.Value,0);
            profAlign.PVIPoits.Add(pviPOINT1);

            VerticalProfile profile = new VerticalProfile();
            profile.Name = " ";

            profile.ProfileAlignments.Add(profAlign);
            alignment.VerticalProfile.Add(profile);

            // Stations are distances along the line, starting at 0 for the first section.
            CrossSection startCs = new CrossSection(alignment);
            startCs.Sta = 0;
            startCs.StaName = "0";

            startCs.Type = CrossSection.CSType.oryginal;
            alignment.PureCrossSectionsList.Add(startCs);

            // Adds generated sections every DefaultCrossSectionDistance strictly below
            // line.Length. With a spacing of 20 and a length of 100 it adds 20, 40, 60 and 80, and
            // the end section below supplies 100, so no station appears twice. A line shorter than
            // the spacing gets only the start and end sections.
            double index = Constants.DefaultCrossSectionDistance;
            while (index < line.Length)
            {
                CrossSection crossecion = new CrossSection(alignment);
                crossecion.Sta = index;
                crossecion.StaName = index.ToString();

                crossecion.Type = CrossSection.CSType.generated;

                alignment.PureCrossSectionsList.Add(crossecion);

                index = index + Constants.DefaultCrossSectionDistance;
            }

            CrossSection endCs = new CrossSection(alignment);
            endCs.Sta = line.Length;
            endCs.StaName = line.Length.ToString();

            endCs.Type = CrossSection.CSType.oryginal;
            alignment.PureCrossSectionsList.Add(endCs);

            alignment.Length = line.Length;

            road.Alignments.Add(alignment);
            Roads.Add(road);

            // Seeds one trim over road 0, alignment 0, from the alignment's default start to its
            // default end. Its AlignmentPart is null, so generating from it creates a new part.
            TrimDescriptions.Add(new TrimDescriptor(0, 0, road.Alignments[0].GetDefaultStart(), road.Alignments[0].GetDefaultEnd(), null));
            
        }
        #endregion
        #region PUBLIC
        /// <summary>
        /// Create & return topology project
        /// </summary>
        /// <returns></returns>
        public LandXMLProject GetTopologyProject()
        {
            // Returns a new project with only terrain state plus units, placement and identity;
            // Roads and the selected parts stay empty. Surfaces are added as the same objects, and
            // Topography, MovementInformation and RotationPoint are assigned directly; this method
            // makes no copies of them.
            LandXMLProject tProject = new LandXMLProject();

            tProject.LinearUnit = LinearUnit;
            tProject.AreaUnit = AreaUnit;
            tProject.VolumeUnit = VolumeUnit;
            tProject.TemperatureUnit = TemperatureUnit;
            tProject.PressureUnit = PressureUnit;
            tProject.AnglularUnit = AnglularUnit;
            tProject.DirectionUnit = DirectionUnit;

            foreach (Surface surf in Surfaces)
                tProject.Surfaces.Add(surf);

            tProject.Topography = Topography;
            // The result is marked to load topography and skip roads, whatever this project's own
            // flags are.
            tProject.LoadTopography = true;
            tProject.LoadSelectedRoads = false;

            tProject.MovementInformation = MovementInformation;
            tProject.ProjectName = ProjectName;
            tProject.ZRotation = ZRotation;
            tProject.RotationPoint = RotationPoint;
            tProject.m_assignCenterPointCoordinates = m_assignCenterPointCoordinates;
            tProject.ProjectFilePath = ProjectFilePath;
            tProject.Source = Source;
            tProject.ActionType = ActionType;

            return tProject;
        }

        /// <summary>
        /// Clear only topology data (topology & topography & surfaces)
        /// </summary>
        public void ClearTopologyData(bool allSurfaces)
        {
            // With allSurfaces, or when no topography is loaded, all terrain data is dropped and
            // LoadTopography is turned off.
            if (allSurfaces)
            {
                Topography = null;

                Surfaces.Clear();
                LoadTopography = false;
            }
            else
            {
                // Otherwise only the surface used by the topography is kept, and its id becomes 0
                // because it is now the only entry. For example, id 2 in a list of four leaves one
                // surface with id 0.
                if (LoadTopography && Topography != null)
                {
                    Surface selected = Surfaces[Topography.TopographySurfaceId];

                    Surfaces.Clear();
                    Surfaces.Add(selected);

                    Topography.TopographySurfaceId = 0;
                }
                else
                {
                    Topography = null;

                    Surfaces.Clear();
                    LoadTopography = false;
                }
            }
        }

        /// <summary>
        /// Synchronize Trims with alignment parts (update trim descriptions)
        /// </summary>
        public void SynchronizationTrimsWithAlignmentParts()
        {
            // Discards the existing trims and builds one per selected part, in list order. Road
            // and alignment indexes are found by reference through the part's parents, and the end
            // station is Start plus Length. The part and its IsHorizontal flag go into the trim.
            TrimDescriptions.Clear();
            foreach (AlignmentPart alPart in SelectedAlignmentParts)
            {
                int roadId = Roads.IndexOf(alPart.ParentAlignment.ParentRoad);
                int alignmentId = Roads[roadId].Alignments.IndexOf(alPart.ParentAlignment);

                TrimDescriptions.Add(new TrimDescriptor(roadId, alignmentId, alPart.Start, alPart.Start + alPart.Length, alPart, alPart.IsHorizontal));
            }
        }

        /// <summary>
        /// Genarate RoadParts, add all into project
        /// </summary>
        public bool GenerateRoads(List<UserMessage> errors, List<UserMessage> warnings)
        {
            // Cleared first, so the list only holds parts from this run. If validation fails
            // part-way, the parts built before the failure stay in it.
            SelectedRoadParts.Clear();

            // Runs before the loop so that a geometric-centre movement is rebuilt from the current
            // selection before MovementVector is read.
            if (!FindMovementVector(errors, warnings))
                return false;

            try
            {
                foreach (AlignmentPart alPart in SelectedAlignmentParts)
                {
                    // MovementVector is read again for each part and recomputed from
                    // MovementInformation each time.
                    RoadPart roadPart = new RoadPart(alPart, MovementVector);

                    // validate trim
                    if (!ValidateRoadPart(roadPart, errors, warnings))
                        return false;

                    // Prepare cross-sections
                    roadPart.PrepareCrossSections();

                    // обрабатываем все (а не только выбранные) интересующие первоначальные дорожные разрезы, находящиеся на этом участке трассы
                    foreach (CrossSection cs in roadPart.FullCrossSections)
                    {
                        roadPart.GetVerticalOffsetForThickness(0.0, cs.Sta);
                    }

                    SelectedRoadParts.Add(roadPart);
                }
            }
            catch (Exception ex)
            {
                // Any exception while building parts becomes an error message holding the
                // exception text and its full ToString, and the method returns false instead of
                // throwing.
                errors.Add(new UserMessage(ex.Message + Environment.NewLine + ex.ToString()));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clear horizontal rotation for all objects
        /// </summary>
        public void ClearHorizontalRotation()
        {
            // Geometry is turned back only when an angle is recorded. The horizontal flags on
            // alignment parts and trims are cleared in every case.
            if (ZRotation != 0.0)
            {
                // Must run before the reset below, because the reset loses the pivot and angle
                // needed to undo the turn.
                Rotate(RotationPoint, -ZRotation);

                RotationPoint = new SpaceXYZ(0, 0, 0);
                ZRotation = 0.0;
            }

            foreach (AlignmentPart alPart in SelectedAlignmentParts)
                alPart.IsHorizontal = false;

            foreach (TrimDescriptor trim in TrimDescriptions)
                trim.IsHorizontal = false;
        }

        
        /// <summary>
        /// Set horizontal rotation for all objects
        /// </summary>
        public double SetHorizontalRotation(SpaceXYZ startPoint, SpaceXYZ endPoint)
        {
            // найти точку привязки
            RotationPoint = startPoint;

            // Compares the vector from start to end with the unit X direction (start shifted by 1
            // in X, minus start). For start (0,0) and end (0,5) these are (0,5) and (1,0), a
            // quarter turn apart; the sign follows GeomUtility's orientation.
            SpaceXYZ ptBinded = GeomUtility.SubXYZ(endPoint, startPoint);
            SpaceXYZ ptOrygin = GeomUtility.SubXYZ(new SpaceXYZ(startPoint.X + 1, startPoint.Y, startPoint.Z), startPoint);

            // найти угол
            ZRotation = GeomUtility.OrientedAngleBetweenVect(ptBinded, ptOrygin);

            // пербросить все часта как надо
            Rotate(RotationPoint, ZRotation);

            // RotationPoint keeps startPoint as passed (no Clone here). The returned angle is the
            // one stored in ZRotation and applied by Rotate.
            return ZRotation;
        }

        /// <summary>
        /// Method to generate alignment parts from trims - represent draw (non load parts)
        /// </summary>
        public bool GenerateAlignmentParts(List<TrimDescriptor> trims, List<UserMessage> errors, List<UserMessage> warnings)
        {
            // exclude parts
            List<AlignmentPart> partsToOverride = new List<AlignmentPart>();

            // Parts whose trims are marked Override are collected so the check against existing
            // parts ignores them; a trim that moves its own part is not flagged against that
            // part's old position.
            foreach (TrimDescriptor trim in trims)
                if (trim.Override)
                    partsToOverride.Add(trim.AlignmentPart);


            // validate
            if (ValidateAlignmentParts(trims, errors, warnings, partsToOverride))
            {
                foreach (TrimDescriptor trim in trims)
                {
                    // generate as not modified parts (from project)
                    if (trim.AlignmentPart == null)
                    {
                        trim.AlignmentPart = Roads[trim.RoadId].Alignments[trim.AlignmentId].TrimAlignment(trim.StartLength.Value, trim.EndLength.Value);
                        trim.AlignmentPart.IsHorizontal = trim.IsHorizontal;

                        SelectedAlignmentParts.Add(trim.AlignmentPart);
                    }
                    // generate as modified parts (selection)
                    else
                    {
                        // Trims that already have a part but are not marked Override are left as
                        // they are.
                        if (trim.Override)
                        {
                            // A part is rebuilt only if its trim now names another road or
                            // alignment, or its start or end moved by at least
                            // DeltaInDoubleComparsion. Smaller changes keep the existing part.
                            bool roadAndAlignmentIsTheSame = true;
                            bool lengthAreTheSame = true;

                            roadAndAlignmentIsTheSame &= trim.AlignmentPart.ParentAlignment.ParentRoad == Roads[trim.RoadId];
                            roadAndAlignmentIsTheSame &= trim.AlignmentPart.ParentAlignment == Roads[trim.RoadId].Alignments[trim.AlignmentId];

                            lengthAreTheSame &= (Math.Abs(trim.AlignmentPart.Start - trim.StartLength.Value) < Constants.DeltaInDoubleComparsion);
                            lengthAreTheSame &= (Math.Abs(trim.AlignmentPart.End - trim.EndLength.Value) < Constants.DeltaInDoubleComparsion);

                            if (!(roadAndAlignmentIsTheSame && lengthAreTheSame))
                            {
                                // The old part is found by ObjectGuid and replaced at the same
                                // index, so list order is kept. Its profile group and profile
                                // indexes and its user cross-sections are read before it is
                                // replaced.
                                AlignmentPart staraPartToPodmien = SelectedAlignmentParts.Where(ap => ap.ObjectGuid == trim.AlignmentPart.ObjectGuid).FirstOrDefault();
                                int index = SelectedAlignmentParts.IndexOf(staraPartToPodmien);

                                int oldVertGroupIndex = trim.AlignmentPart.VerticalGroupIndex;
                                int oldVertalProfileIndex = trim.AlignmentPart.VerticalProfileIndex;

                                int oldTopoGroupIndex = trim.AlignmentPart.TopologyGroupIndex;
                                int oldTopologyProfileIndex = trim.AlignmentPart.TopologyProfileIndex;

                                List<CrossSection> usercs = SelectedAlignmentParts[index].GetUserCrossections();

                                SelectedAlignmentParts[index] = Roads[trim.RoadId].Alignments[trim.AlignmentId].TrimAlignment(trim.StartLength.Value, trim.EndLength.Value);
                                SelectedAlignmentParts[index].IsHorizontal = trim.IsHorizontal;

                                // Old profile choices and user cross-sections are applied again
                                // only when the part stays on the same alignment and Source is not
                                // None. A part moved to another alignment, or one in a project
                                // built in code, keeps the defaults of the new cut.
                                if (roadAndAlignmentIsTheSame && Source != Sources.None)
                                {
                                    // Each Define call receives the old indexes before the
                                    // matching index properties are set.
                                    SelectedAlignmentParts[index].DefineVerticalProfile(oldVertGroupIndex, oldVertalProfileIndex);
                                    SelectedAlignmentParts[index].VerticalGroupIndex = oldVertGroupIndex;
                                    SelectedAlignmentParts[index].VerticalProfileIndex = oldVertalProfileIndex;

                                    SelectedAlignmentParts[index].DefineTopologyProfile(oldTopoGroupIndex, oldTopologyProfileIndex);
                                    SelectedAlignmentParts[index].TopologyGroupIndex = oldTopoGroupIndex;
                                    SelectedAlignmentParts[index].TopologyProfileIndex = oldTopologyProfileIndex;

                                    SelectedAlignmentParts[index].InsertCrossections(usercs);
                                }

                                // The trim is pointed at the new part so later calls see the
                                // replacement.
                                trim.AlignmentPart = SelectedAlignmentParts[index];
                            }

                        }
                    }

                }

                return true; // all done
            }

            return false; // has error(s)
        }

        /// <summary>
        /// Validate & generate signle trim descriptor to alignment part in normal order (after all manipulations)
        /// </summary>
        public bool GenerateAlignmentPart(TrimDescriptor trim, List<UserMessage> errors, List<UserMessage> warnings)
        {
            // Validates this one trim with an empty override list: its own part is still excluded
            // from the overlap test, but every other selected part counts.
            if (ValidateAlignmentPart(trim, errors, warnings))
            {
                if (trim.AlignmentPart == null)
                {
                    trim.AlignmentPart = Roads[trim.RoadId].Alignments[trim.AlignmentId].TrimAlignment(trim.StartLength.Value, trim.EndLength.Value);
                    SelectedAlignmentParts.Add(trim.AlignmentPart);
                }
                else
                {
                    // The new cut replaces the old part at its index, keeping list order. This
                    // method carries over none of the old part's IsHorizontal flag, profile
                    // indexes or user cross-sections.
                    int index = SelectedAlignmentParts.IndexOf(trim.AlignmentPart);
                    SelectedAlignmentParts[index] = Roads[trim.RoadId].Alignments[trim.AlignmentId].TrimAlignment(trim.StartLength.Value, trim.EndLength.Value);
                    trim.AlignmentPart = SelectedAlignmentParts[index];
                }

                return true; // all ok
            }

            return false; // has error
        }

        /// <summary>
        /// Validate alignment parts before and after all manipulations
        /// </summary>
        public bool ValidateAlignmentParts(List<TrimDescriptor> trimDescriptors, List<UserMessage> errors, List<UserMessage> warnings, List<AlignmentPart> partsToOverride)
        {
            // Runs every check and collects all errors instead of stopping at the first. A trim
            // whose part is Modified is skipped, both as the trim being checked and as a
            // comparison partner.
            bool ok = true;

            int index = 0;
            foreach (TrimDescriptor meWithAlignmentPart in trimDescriptors)
            {
                if (!(meWithAlignmentPart.AlignmentPart != null && meWithAlignmentPart.AlignmentPart.Modified))
                {
                    // 1. validate for going out over limits, etc
                    ok &= ValidateAlignmentPart(meWithAlignmentPart, errors, warnings, partsToOverride);

                    // 2. check for overlapping
                    for (int i = 0; i < index; i++)
                    {
                        // Each trim is compared only with the trims before it, so every pair is
                        // tested once and an overlap is reported once, with the later trim's
                        // stations.
                        TrimDescriptor alreadyCheked = trimDescriptors[i];

                        if (!(alreadyCheked.AlignmentPart != null && alreadyCheked.AlignmentPart.Modified))
                        {
                            if (meWithAlignmentPart.RoadId == alreadyCheked.RoadId && meWithAlignmentPart.AlignmentId == alreadyCheked.AlignmentId)
                            {
                                // Intervals are treated as half-open, so parts that only touch do
                                // not overlap. Existing 0–50 and new 50–100 fail all four tests,
                                // while 0–50 and 40–80 match the first one.
                                if (    (alreadyCheked.StartLength <= meWithAlignmentPart.StartLength && meWithAlignmentPart.StartLength < alreadyCheked.EndLength)
                                     || (alreadyCheked.StartLength < meWithAlignmentPart.EndLength && meWithAlignmentPart.EndLength <= alreadyCheked.EndLength)
                                     || (meWithAlignmentPart.StartLength <= alreadyCheked.StartLength && alreadyCheked.StartLength < meWithAlignmentPart.EndLength)
                                     || (meWithAlignmentPart.StartLength < alreadyCheked.EndLength && alreadyCheked.EndLength <= meWithAlignmentPart.EndLength)
                                   )
                                {
                                    // The message takes the road name from the earlier trim and
                                    // the alignment name and stations from the current one; both
                                    // share the same road and alignment ids here.
                                    UserMessage error = new UserMessage(Texts.ER_Overlap,
                                                new MessageParam(Roads[alreadyCheked.RoadId].Name),
                                                new MessageParam(Roads[meWithAlignmentPart.RoadId].Alignments[meWithAlignmentPart.AlignmentId].Name),
                                                new MessageParam(meWithAlignmentPart.StartLength, MessageParam.ParamType.Station),
                                                new MessageParam(meWithAlignmentPart.EndLength, MessageParam.ParamType.Station));

                                    errors.Add(error);
                                    ok = false;
                                }
                            }
                        }

                    }                    
                }

                index++;
            }

            return ok;
        }
        
        /// <summary>
        /// Validate alignment part before manipulations
        /// </summary>
        public bool ValidateAlignmentPart(TrimDescriptor trimDesc, List<UserMessage> errors, List<UserMessage> warnings)
        {
            return ValidateAlignmentPart(trimDesc, errors, warnings, new List<AlignmentPart>());
        }

        /// <summary>
        /// Validate alignment part before manipulations
        /// </summary>
        public bool ValidateAlignmentPart(TrimDescriptor trimDesc, List<UserMessage> errors, List<UserMessage> warnings, List<AlignmentPart> partsToOverride)
        {
            bool ok = true;

            // A part marked Modified is treated as read-only and passes without any check.
            if (trimDesc.AlignmentPart != null && trimDesc.AlignmentPart.Modified)
                return ok; //--------------------- read only

            // Only the upper bound of each id is tested. Once an id is out of range the remaining
            // checks are skipped, since all of them index Roads and Alignments.
            if (trimDesc.RoadId >= Roads.Count)
            {
                errors.Add(new UserMessage(Texts.ER_ROAD_NOT_EXIST));
                ok = false;
            }
            else if (trimDesc.AlignmentId >= Roads[trimDesc.RoadId].Alignments.Count)
            {
                errors.Add(new UserMessage(Texts.ER_ALIGN_NOT_EXIST));
                ok = false;
            }
            else
            {
                // check for short part: error, from begin to end
                double alignmentStart = Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Start;
                double alignmentEnd = Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Start + Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Length;

                // Start and end closer than DeltaInDoubleComparsion count as equal, which is a
                // zero-length error. StartLength and EndLength both need values, because they are
                // read with .Value.
                if (Math.Abs(trimDesc.StartLength.Value - trimDesc.EndLength.Value) < Constants.DeltaInDoubleComparsion)
                {
                    UserMessage error = new UserMessage(Texts.ER_StartAndEndEqual,
                                        new MessageParam(Roads[trimDesc.RoadId].Name),
                                        new MessageParam(Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Name));

                    errors.Add(error);
                    ok = false;
                }

                // check for negative part: error
                if (trimDesc.StartLength.Value > trimDesc.EndLength.Value)
                {
                    UserMessage error = new UserMessage(Texts.ER_StartLargerThanEnd,
                                        new MessageParam(Roads[trimDesc.RoadId].Name),
                                        new MessageParam(Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Name));

                    errors.Add(error);
                    ok = false;
                }

                // check for out of range: error
                if ((trimDesc.StartLength < Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Start && Math.Abs(trimDesc.StartLength.Value - Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Start) > Constants.DeltaInDoubleComparsion)
                    || (trimDesc.EndLength > Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Start + Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Length
                        && Math.Abs(trimDesc.EndLength.Value - (Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Start + Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Length)) > Constants.DeltaInDoubleComparsion))
                {
                    // Valid stations run from the alignment's Start to Start + Length, with
                    // DeltaInDoubleComparsion of slack at each end. With Start 100 and Length 500
                    // the range is 100–600, so a trim from 90 to 300 is reported.
                    UserMessage error = new UserMessage(Texts.ER_PartToLong,
                                        new MessageParam(Roads[trimDesc.RoadId].Name),
                                        new MessageParam(Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Name));

                    errors.Add(error);
                    ok = false;
                }


                // check for vertical profile for trim: error
                bool noAppropriateGroup = true;

                // A profile with at least one element covers its first element's start X to its
                // last element's end X. The trim passes only if one single profile covers both of
                // its ends, within the tolerance. Profiles covering 0–200 and 200–400 do not
                // together pass a trim from 150 to 250. The overall minimum and maximum are kept
                // only for the message.
                double? minStationInProfiles = null;
                double? maxStationInProfiles = null;

                foreach (VerticalProfile vGroup in Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].VerticalProfile)
                    foreach (ProfAlign prof in vGroup.ProfileAlignments)
                    {
                        if (prof.VerticalProjection.Count > 0)
                        {
                            double pointStart = prof.VerticalProjection[0].StartPoint.X;
                            double pointEnd = prof.VerticalProjection[prof.VerticalProjection.Count-1].EndPoint.X;

                            if (minStationInProfiles == null) minStationInProfiles = pointStart; else minStationInProfiles = (pointStart < minStationInProfiles) ? pointStart : minStationInProfiles;
                            if (maxStationInProfiles == null) maxStationInProfiles = pointEnd; else maxStationInProfiles = (pointEnd > maxStationInProfiles) ? pointEnd : maxStationInProfiles;

                            if (pointStart <= trimDesc.StartLength || Math.Abs(pointStart - trimDesc.StartLength.Value) < Constants.DeltaInDoubleComparsion)
                                if (trimDesc.EndLength <= pointEnd || Math.Abs(pointEnd - trimDesc.EndLength.Value) < Constants.DeltaInDoubleComparsion)
                                {
                                    noAppropriateGroup = false;
                                }
                        }
                    }

                if (noAppropriateGroup)
                {
                    // If no profile has any elements the result is ER_NO_VERTICAL_PROF; otherwise
                    // the message reports the overall covered station range.
                    if (maxStationInProfiles == null)
                    {
                        UserMessage error = new UserMessage(Texts.ER_NO_VERTICAL_PROF,
                                            new MessageParam(Roads[trimDesc.RoadId].Name),
                                            new MessageParam(Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Name));

                        errors.Add(error);
                    }
                    else
                    {
                        UserMessage error = new UserMessage(Texts.ER_VERT_PROF_NOT_DEF_IN_SCOPE,
                                            new MessageParam(Roads[trimDesc.RoadId].Name),
                                            new MessageParam(Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Name),
                                            new MessageParam(minStationInProfiles is double ? (double)minStationInProfiles : 0.0, MessageParam.ParamType.Station),
                                            new MessageParam(maxStationInProfiles is double ? (double)maxStationInProfiles : 0.0, MessageParam.ParamType.Station));
                        errors.Add(error);
                    }

                    ok = false;
                }

                // check for overlapping between generated
                foreach (AlignmentPart alP in SelectedAlignmentParts)
                {
                    // An existing part is skipped if it is this trim's own part, is marked for
                    // override, lies on another alignment, or is Modified. The rest get the same
                    // half-open overlap test as ValidateAlignmentParts.
                    if (alP != trimDesc.AlignmentPart && !partsToOverride.Contains(alP))
                    {
                        if (alP.ParentAlignment == Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId])
                        {
                            if (!alP.Modified)
                            {
                                if (    (alP.Start <= trimDesc.StartLength && trimDesc.StartLength < alP.End)
                                     || (alP.Start < trimDesc.EndLength && trimDesc.EndLength <= alP.End)
                                     || (trimDesc.StartLength <= alP.Start && alP.Start < trimDesc.EndLength)
                                     || (trimDesc.StartLength < alP.End && alP.End <= trimDesc.EndLength)
                                   )
                                {
                                    UserMessage error = new UserMessage(Texts.ER_Overlap
                                                , new MessageParam(Roads[trimDesc.RoadId].Name)
                                                , new MessageParam(Roads[trimDesc.RoadId].Alignments[trimDesc.AlignmentId].Name)
                                                , new MessageParam(trimDesc.StartLength, MessageParam.ParamType.Station)
                                                , new MessageParam(trimDesc.EndLength, MessageParam.ParamType.Station)
                                    );
                                    errors.Add(error);
                                    ok = false;
                                }
                            }
                        }
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Counts alignments, not roads. A road with two alignments that each have a vertical
        /// profile group adds 2, and alignments with no group add nothing.
        /// </summary>
        public int GetNumberOfAppropriateRoads()
        {
            int counter = 0;

            foreach (RoadDefinition road in Roads)
                foreach (Alignment align in road.Alignments)
                {
                    if (align.VerticalProfile.Count > 0)
                        counter++;
                }

            return counter;
        }

        /// <summary>
        /// Validate & Modify if needed all project, add missing start & end cross-sections
        /// </summary>
        public bool ValidateProject(List<UserMessage> errors, List<UserMessage> warnings)
        {
            // Sorts each alignment's cross-sections by station in place, then adds a start and an
            // end section where they are missing. It always returns true and reports only
            // warnings.
            foreach (RoadDefinition road in Roads)
                foreach (Alignment alignment in road.Alignments)
                {
                    alignment.PureCrossSectionsList.SortCrossSectionsBySTA();

                    CrossSection startCs = new CrossSection();
                    startCs.Sta = alignment.Start;
                    startCs.StaName = alignment.Start.ToString();
                    startCs.Type = CrossSection.CSType.bridgeStart;
                    startCs.ParentAlignment = alignment;

                    CrossSection endCs = new CrossSection();
                    endCs.Sta = alignment.Start + alignment.Length;
                    endCs.StaName = endCs.Sta.ToString();
                    endCs.Type = CrossSection.CSType.bridgeEnd;
                    endCs.ParentAlignment = alignment;


                    // warn is a bit set: 1 for an added start section and 2 for an added end
                    // section, so 3 means both and selects the matching text below.
                    int warn = 0;

                    // The collection's Contains decides whether a matching section already exists.
                    // A missing section gets the current list to set its widths and slopes before
                    // it is added.
                    if (!alignment.PureCrossSectionsList.Contains(startCs))
                    {
                        startCs.SetAppropriateWidthAndSlopes(alignment.PureCrossSectionsList);
                        alignment.PureCrossSectionsList.Add(startCs);

                        warn++;
                    }
                    
                    if (!alignment.PureCrossSectionsList.Contains(endCs))
                    {
                        // The end section's widths and slopes are set after the start section may
                        // have been added, so that new section is already in the list it receives.
                        endCs.SetAppropriateWidthAndSlopes(alignment.PureCrossSectionsList);
                        alignment.PureCrossSectionsList.Add(endCs);

                        warn += 2;
                    }

                    if (warn > 0)
                    {
                        // The message text is filled in from warn below; the road and alignment
                        // names are its parameters.
                        UserMessage warning = new UserMessage(String.Empty, new MessageParam(road.Name), new MessageParam(alignment.Name));

                        switch (warn)
                        {
                            case 1:
                                warning.Message = Texts.WA_CS_START_ADDED;
                                break;

                            case 2:
                                warning.Message = Texts.WA_CS_END_ADDED;
                                break;

                            case 3:
                                warning.Message = Texts.WA_CS_START_END_ADDED;
                                break;

                            default:
                                break;
                        }
                        
                        warnings.Add(warning);
                    }
                }

            return true;
        }

        /// <summary>
        /// Get all topology points in Scene coordinate system
        /// </summary>
        /// <returns>Topologi points as List of SpaceXYZ</returns>
        public List<TopographyPoint> GetTopologyPoints()
        {
            List<TopographyPoint> resultPoints = new List<TopographyPoint>();
            
            // With no surfaces an empty list is returned. Otherwise Topography is read and
            // TopographySurfaceId picks the surface, and each point added is GeomUtility.AddXYZ of
            // the surface point and the movement vector.
            if (Surfaces != null && Surfaces.Count > 0)
            {
                SpaceXYZ offset = null;

                offset = MovementVector;

                if (Topography.TrimTopography)
                {
                    // if (TrimTopography) - sprawdzamy, które punkty mieszczą się w ramce topografii
                    // проверяем, какие точки попадают в прямоугольник

                    SpaceXYZ p1 = new SpaceXYZ(Topography.TopographyLeftBottomPoint.X, Topography.TopographyLeftBottomPoint.Y, 0.0);
                    // p1 and p4 are the two stored corners, and p2 and p3 are the other two
                    // corners of the axis-aligned box, all at Z 0.
                    SpaceXYZ p2 = new SpaceXYZ(Topography.TopographyRightTopPoint.X, Topography.TopographyLeftBottomPoint.Y, 0.0);
                    SpaceXYZ p3 = new SpaceXYZ(Topography.TopographyLeftBottomPoint.X, Topography.TopographyRightTopPoint.Y, 0.0);
                    SpaceXYZ p4 = new SpaceXYZ(Topography.TopographyRightTopPoint.X, Topography.TopographyRightTopPoint.Y, 0.0);

                    // p3 and p4 are turned about p1 and p2 by PI/2 minus the frame angle, so the
                    // bottom edge stays fixed and the two upper corners swing. At the reset angle
                    // of PI/2 the turn is 0 and the frame stays axis-aligned.
                    double angle = Math.PI / 2.0 - Topography.TopographyRotationAngle;

                    p3 = GeomUtility.RoatatePoint(p3, p1, angle);
                    p4 = GeomUtility.RoatatePoint(p4, p2, angle);

                    // к сожалению, MinArea-метод - только для целых координат, поэтому ищем методом "четности количества пересечений"
                    List<IHorizontalElement> rectEdges = new List<IHorizontalElement>();

                    // Edges run p1, p2, p4, p3 and back to p1, so they form one closed loop around
                    // the frame for the crossing test.
                    rectEdges.Add(new HorizontalLine(p1, p2, + 0.0));
                    rectEdges.Add(new HorizontalLine(p2, p4, + 0.0));
                    rectEdges.Add(new HorizontalLine(p4, p3, + 0.0));
                    rectEdges.Add(new HorizontalLine(p3, p1, + 0.0)); 

                    foreach (TopographyPoint topPt in Surfaces[Topography.TopographySurfaceId].Points)
                    {
                        if (IsInsidePolygon(rectEdges, topPt))
                            resultPoints.Add(GeomUtility.AddXYZ(topPt, offset));
                    }
                }
                else
                {
                    foreach (TopographyPoint topPt in Surfaces[Topography.TopographySurfaceId].Points)
                    {
                        resultPoints.Add(GeomUtility.AddXYZ(topPt, offset));
                    }
                }
            }

            return resultPoints;
        }

        /// <summary>
        /// Get all road crossections
        /// </summary>
        /// <returns></returns>
        public List<CrossSection> GetAllRoadCrossections()
        {
            List<CrossSection> all = new List<CrossSection>();

            CrossSectionCollection csCollection;

            foreach (RoadDefinition road in Roads)
                foreach (Alignment alignment in road.Alignments)
                {
                    csCollection = alignment.PureCrossSectionsList;

                    csCollection.SortCrossSectionsBySTA();

                    foreach (CrossSection cs in csCollection)
                        all.Add(cs);
                }

            return all;
        }

        #endregion
        #region PRIVATE
        /// <summary>
        /// найти глобальную точку для смещений/вращений
        /// </summary>
        /// <returns></returns>
        private bool FindMovementVector(List<UserMessage> errors, List<UserMessage> warnings)
        {
            // Only a geometric-centre movement is rebuilt, from the current
            // SelectedAlignmentParts, so the centre follows the selection; any other movement is
            // kept as it is. The method always returns true, so GenerateRoads never stops here.
            if (MovementInformation is MovementGeomCenter)
                MovementInformation = new MovementGeomCenter(SelectedAlignmentParts);

            return true;
        }

        /// <summary>
        /// Находится ли точка внутри замкнутой области из прямыых с известными точками?
        /// 
        /// Is a point inside a closed area of ​​the known direct points?
        /// </summary>
        /// <param name="lines"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        private bool IsInsidePolygon(List<IHorizontalElement> lines, TopographyPoint p)
        {
            // Casts a ray from the point towards +X and counts the edges it crosses; an odd count
            // means inside. Only X and Y are used. Every element is cast to HorizontalLine in the
            // loop, so lines has to hold HorizontalLine items only.
            int counter = 0;

            double xPos;

            SpaceXYZ targetPoint = new SpaceXYZ(p.X, p.Y);

            foreach (HorizontalLine seg in lines)
            {
                // An edge counts when the point's Y is above the edge's lower end and not above
                // its upper end, so a vertex shared by two edges is counted once. The point also
                // must not lie right of the edge's rightmost X, and the edge must not be
                // horizontal.
                if (targetPoint.Y > Math.Min(seg.StartPoint.Y, seg.EndPoint.Y))
                    if (targetPoint.Y <= Math.Max(seg.StartPoint.Y, seg.EndPoint.Y))
                        if (targetPoint.X <= Math.Max(seg.StartPoint.X, seg.EndPoint.X))
                            if (seg.StartPoint.Y != seg.EndPoint.Y)
                            {
                                // xPos is the X where the edge meets the point's height. For the
                                // square (0,0)–(10,10) and point (5,5), the right edge gives xPos
                                // 10 and counts, and the left edge is skipped because 5 > 0, so
                                // the count is 1 and the point is inside. Point (15,5) counts
                                // nothing and is outside.
                                xPos = (targetPoint.Y - seg.StartPoint.Y) * (seg.EndPoint.X - seg.StartPoint.X) / (seg.EndPoint.Y - seg.StartPoint.Y) + seg.StartPoint.X;

                                if (seg.StartPoint.X == seg.EndPoint.X || targetPoint.X <= xPos)
                                    counter++;
                            }
            }

            if (counter % 2 == 0)
                return false;

            return true;
        }

        /// <summary>
        /// Turns everything about basePoint by angle: the plan elements of every alignment, the
        /// plan elements of each selected part, and every surface point. Each surface's point list
        /// is replaced by a new collection.
        /// </summary>
        private void Rotate(SpaceXYZ basePoint, double angle)
        {
            foreach (RoadDefinition road in Roads)
            {
                foreach (Alignment align in road.Alignments)
                {
                    foreach (IHorizontalElement element in align.HorizontalProjection)
                    {
                        element.Rotate(angle, basePoint);
                    }
                }
            }

                // This loop runs after the loop over roads, so selected parts, the topography
                // reset and the surface points are processed once.
                foreach (AlignmentPart align in SelectedAlignmentParts)
                {
                    foreach (IHorizontalElement el in align.HorizontalProfile)
                    {
                        el.Rotate(angle, basePoint);
                    }
                }

                if (Topography != null)
                {
                    // The topography frame is not rotated. Its corners are cleared and its angle
                    // is reset to PI/2, which GetTopologyPoints treats as no tilt.
                    Topography.TopographyRightTopPoint = null;
                    Topography.TopographyLeftBottomPoint = null;

                    Topography.TopographyRotationAngle = Math.PI / 2.0;
                }

                foreach (Surface surf in Surfaces)
                {
                    PointsCollection newSurfaceVertices = new PointsCollection();

                    foreach (TopographyPoint topPoint in surf.Points)
                    {
                        TopographyPoint nAs = GeomUtility.RoatatePoint(topPoint, basePoint, angle);
                        newSurfaceVertices.Add(nAs);
                    }

                    surf.Points = newSurfaceVertices;
                }
        }

        private void FindCenterCoordinates()
        {
            foreach (AlignmentPart alignment in SelectedAlignmentParts)
            {
               alignment.GetMainAlignmentPoints();
            }
        }

        private bool Validate(AlignmentPart alignmentPart, List<UserMessage> errors, List<UserMessage> warnings)
        {
            bool isOK = true;

            return isOK;
        }

        /// <summary>
        /// Проверяем модель данных на соответствие всем условиям. Ищем все.
        /// 
        /// Check the data model to fit all the conditions. Looking for everything.
        /// </summary>
        private bool ValidateRoadPart(RoadPart roadPart, List<UserMessage> errors, List<UserMessage> warnings)
        {
            bool isOK = true;

            // Fewer than three cross-sections produce only a warning.
            if (roadPart.CrossSections.Count < 3)
                warnings.Add(new UserMessage(Texts.WA_CROSSECTIONS));

            if (roadPart.VerticalProfile != null && roadPart.VerticalProfile.Count != 0)
            {
                // The vertical profile has to reach from at or before the part's start to at or
                // after its end, within DeltaInDoubleComparsion. Because && binds tighter than ||,
                // the test reads as start-too-late or end-too-early. A missing or empty profile is
                // also an error.
                double start = roadPart.VerticalProfile[0].StartPoint.X;
                double end = roadPart.VerticalProfile[roadPart.VerticalProfile.Count - 1].EndPoint.X;

                if ((!(start <= roadPart.Start)) && !(Math.Abs(start - roadPart.Start) < Constants.DeltaInDoubleComparsion)  || (!(end >= roadPart.End) && !(Math.Abs(end - roadPart.End) < Constants.DeltaInDoubleComparsion)))
                {
                    errors.Add(new UserMessage(Texts.ER_VERTICAL_PROFILE));
                    isOK &= false;
                }
            }
            else
            {
                errors.Add(new UserMessage(Texts.ER_VERTICAL_PROFILE));
                isOK &= false;
            }

            // Topology profile problems are only warnings. An empty profile warns, and a null one
            // is not checked at all.
            if (roadPart.TopologyProfile != null)
            {
                if (roadPart.TopologyProfile.Count != 0)
                {
                    double start = roadPart.TopologyProfile[0].StartPoint.X;
                    double end = roadPart.TopologyProfile[roadPart.TopologyProfile.Count - 1].EndPoint.X;

                    if ((!(start <= roadPart.Start)) && !(Math.Abs(start - roadPart.Start) < Constants.DeltaInDoubleComparsion) || (!(end >= roadPart.End) && !(Math.Abs(end - roadPart.End) < Constants.DeltaInDoubleComparsion)))
                        warnings.Add(new UserMessage(Texts.WA_TOPO_PROFILE));
                }
                else
                    warnings.Add(new UserMessage(Texts.WA_TOPO_PROFILE));
            }

            return isOK;
        }

        /// <summary>
        /// Builds a sample road part: a project on a straight line from (0,100,10) to (100,100,10),
        /// one trim from station 0 to 100 on road 0, alignment 0, then alignment-part and road
        /// generation. Errors and warnings go into one list that is then dropped, and null is
        /// returned if either step produced nothing.
        /// </summary>
        public static RoadPart GetDefaultRoadPart()
        {
            // exapmle road
            LandXMLProject project = new LandXMLProject(new SpaceXYZ(0.0, 100.0, 10.0), new SpaceXYZ(100.0, 100.0, 10.0));

            List<TrimDescriptor> trims = new List<TrimDescriptor>();
            TrimDescriptor trim0 = new TrimDescriptor(0, 0, 0.0, 100.0, null, false);   // define alignment part (trim)
            trim0.RoadId = 0;
            trim0.AlignmentId = 0;
            trim0.StartLength = 0.0;
            trim0.EndLength = 100.0;
            trim0.IsHorizontal = false;

            trims.Add(trim0);

            List<UserMessage> messages = new List<UserMessage>();

            // This trim list is separate from project.TrimDescriptions, which the constructor
            // already seeded; only this list is generated here.
            project.GenerateAlignmentParts(trims, messages, messages);

            if (project.SelectedAlignmentParts.Count > 0)
            {
                // Profile group 0, profile 0 is the one the constructor created, so the part gets
                // a level profile at height 10.
                project.SelectedAlignmentParts[0].DefineVerticalProfile(0, 0);     // fill data from vertical profiles
                project.SelectedAlignmentParts[0].VerticalGroupIndex = 0;
                project.SelectedAlignmentParts[0].VerticalProfileIndex = 0;
                project.SelectedAlignmentParts[0].TopologyGroupIndex = 0;
                project.SelectedAlignmentParts[0].TopologyProfileIndex = -1;

                // GenerateRoads rebuilds SelectedRoadParts from the single selected part, so its
                // first entry is the sample.
                project.GenerateRoads(messages, messages);

                if (project.SelectedRoadParts.Count > 0)
                {
                    return project.SelectedRoadParts[0];
                }
            }
            return null;
        }

        #endregion
        #region -- Serialization --
        /// <summary>
        /// Writes the members through SerializationHelper; the SerializationInfo constructor reads
        /// them back the same way.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(LandXMLProject), info, context, false);
        }
        #endregion

        #region -- Tranformations --
        /// <summary>
        /// Uses the argument, not the static Transformation, and does nothing when it is null. Null
        /// collections are skipped; roads, surfaces, topography, road parts and alignment parts are
        /// each passed to their own Transform.
        /// </summary>
        public void Transform(GeometryTransformations transformation)
        {
            if (transformation != null)
            {
                if (Roads != null)
                {
                    foreach (RoadDefinition rd in Roads)
                    {
                        rd.Transform(transformation);
                    }
                }

                if (Surfaces != null)
                {
                    foreach (Surface s in Surfaces)
                    {
                        s.Transform(transformation);
                    }
                }

                if (Topography != null)
                {
                    Topography.Transform(transformation);
                }

                if (SelectedRoadParts != null)
                {
                    foreach (RoadPart rp in SelectedRoadParts)
                    {
                        rp.Transform(transformation);
                    }
                }

                if (SelectedAlignmentParts != null)
                {
                    foreach (AlignmentPart ap in SelectedAlignmentParts)
                    {
                        ap.Transform(transformation);
                    }
                }
            }
        }
        #endregion

    }
}
