/*
 * RoadPart is built from an alignment part and turns it into a road model: the constructor copies
 * and shifts the horizontal and vertical profiles, and it keeps the part's cross sections as
 * FullCrossSections, ordered by station with duplicate stations dropped. Cross sections at any
 * other station are derived from their neighbours in FullCrossSections. Widths and slopes are
 * interpolated, and the edge points are then rebuilt through
 * CrossSectionHelper.RotationCrossSection. Two lookup families exist. GetCorssSection caches whole
 * three-slot arrays in a Descriptor-keyed dictionary and finds skewed edges by recursive
 * step-halving in GetLeftPoint and GetRightPoint. GetCrossSection3 caches clones in CrossSections3
 * and SkewedCrossSections3, uses Hermite interpolation, and extrapolates beyond Start and End.
 * Both families read CenterPoint on FullCrossSections entries, which PrepareCrossSections assigns.
 * Transform moves the profiles, FullCrossSections and both list caches together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RoadDataModel.Common;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Curves.Vertical;
using System.Runtime.Serialization;
using RoadDataModel.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

using RoadDataModel.Exceptions;
using RoadDataModel.Interfaces;
using RoadDataModel.TopologyModel;

namespace RoadDataModel.Road
{
    /// <summary>
    /// Road class with all parameters used by terrain project, derived from Alignment Part
    /// </summary>
    [Serializable]
    public class RoadPart : AlignmentPart, ISerializable, IDeserializationCallback
    {
        /// <summary>
        /// In the skew search of GetCrossSection3(station, skewAngle), this value multiplies the
        /// initial station step. The search gives up once its station lies more than 30 initial
        /// steps from the base station, so an initial step of 2 allows 60 station units.
        /// </summary>
        protected const double _maxSkewAngleOffset = 30; // in meters
        /// <summary>
        /// This is the rotation angle stored on a square cross section.
        /// TryGetCrossSection3(station, skewAngle) matches cached arrays against _PI2 plus the skew
        /// angle, so a zero skew matches sections stored with this value.
        /// </summary>
        protected const double _PI2 = System.Math.PI / 2;
        /// <summary>
        /// This negative right angle is the rotation that RotationCrossSection receives when a
        /// square section is built in GetCrossSection3 and its extrapolation branches.
        /// </summary>
        protected const double _mPI2 = -System.Math.PI / 2;

        /// <summary>
        /// Parent Alignmnet Part of Road Part
        /// </summary>
        [SerializedName("m_alignmentPart")]
        private AlignmentPart m_alignmentPart;
        /// <summary>
        /// Cross sections collection
        /// </summary>
        [SerializedName("m_FullCrossSections")]
        private CrossSectionCollection m_FullCrossSections;
        /// <summary>
        /// Projects center point
        /// </summary>
        [SerializedName("m_projectCenterPoint")]
        private SpaceXYZ m_projectCenterPoint;

        /// <summary>
        /// The id is null until it is assigned through RoadElementId, and it is written and read by
        /// name together with the other SerializedName fields.
        /// </summary>
        [SerializedName("roadElementId")]
        private int? roadElementId;

        /// <summary>
        /// This is the cache of square cross sections produced by GetCrossSection3(double), one
        /// clone per station. It is created on first use through CrossSections3.
        /// </summary>
        private List<CrossSection> _CrossSections3;

        /// <summary>
        /// Dictionary od generated corssections with Descriptor as a key
        /// </summary>
        [SerializedName("crossectionsDictionary")]
        private Dictionary<Descriptor, CrossSection[]> crossectionsDictionary = new Dictionary<Descriptor, CrossSection[]>();

        /// <summary>
        /// Projects center point
        /// </summary>
        public SpaceXYZ ProjectCenterPoint
        {
            get
            {
                return m_projectCenterPoint;
            }
        }

        /// <summary>
        /// RoadPart element id
        /// </summary>
        public int? RoadElementId
        {
            get
            {
                return roadElementId;
            }
            set
            {
                roadElementId = value;
            }
        }

        /// <summary>
        /// Parent LandXMLProject of Road Part
        /// </summary>
        public LandXMLProject ParentProject
        {
            get
            {
                // The getter walks four parent links, and every link must be set. The first link,
                // ParentAlignment, is assigned in the public constructor.
                return this.ParentAlignment.ParentAlignment.ParentRoad.ParentProject;
            }
        }

        /// <summary>
        /// Parent Alignmnet Part of Road Part
        /// </summary>
        public AlignmentPart ParentAlignment
        {
            get
            {
                return m_alignmentPart;
            }

            set
            {
                m_alignmentPart = value;
            }
        }

        /// <summary>
        /// Cross sections collection
        /// </summary>
        public CrossSectionCollection FullCrossSections
        {
            get
            {
                return m_FullCrossSections;
            }

            set
            {
                m_FullCrossSections = value;
            }
        }

        /// <summary>
        /// Calculated radian rotation points
        /// </summary>
        public double ZRotationRad
        {
            get
            {
                // The value comes straight from the owning project each time it is read, so a
                // later change of the project rotation shows up here without any refresh.
                return this.ParentAlignment.ParentAlignment.ParentRoad.ParentProject.ZRotation;
            }
        }

        /// <summary>
        /// If he project has assigned center point coordinares calculates diference between parent project values and his own center point
        /// Otherwise return null
        /// </summary>
        public SpaceXYZ CenterPointCoordinates
        {
            get
            {
                // Both conditions must hold. If the assign flag is set but there is no
                // MovementInformation, the getter falls through to the zero vector below.
                if (this.ParentAlignment.ParentAlignment.ParentRoad.ParentProject.AssignCenterPointCoordinates && this.ParentAlignment.ParentAlignment.ParentRoad.ParentProject.MovementInformation != null)
                    return this.ParentAlignment.ParentAlignment.ParentRoad.ParentProject.MovementInformation.GetMovementVector();

                // A new zero vector is built on every read in this branch, so any change made to
                // the returned object is not kept by the road.
                return new SpaceXYZ(0, 0, 0);
            }
        }

        /// <summary>
        /// Calculates geometric center of the road in given station range
        /// </summary>
        /// <param name="road">Road part</param>
        /// <param name="startStation">Start station of the range</param>
        /// <param name="endStation">End station of the range</param>
        /// <param name="scaleTransformation">Optional scale transformation</param>
        /// <returns></returns>
        public static Point3D GeometricCenterInRange(RoadPart road, double startStation = double.NegativeInfinity, double endStation = double.PositiveInfinity, GeometryTransformations scaleTransformation = null)
        {
            // center is returned just as it was constructed when road is null, when
            // CrossSections3Public is null, or when no branch below assigns it.
            Point3D center = new Point3D();
            if (road != null)
            {
                // Only cross sections already computed by GetCrossSection3(double) are in this
                // cache. A station range that was never queried therefore contributes nothing to
                // the bounding-box branch.
                IList<CrossSection> crossSections = road.CrossSections3Public;
                if (crossSections != null)
                {
                    // Both ends of the range are inclusive. The default infinite bounds keep every
                    // cached section.
                    List<CrossSection> crossSectionsInRange = crossSections.Where(item => item.Sta >= startStation && item.Sta <= endStation).ToList();
                    // The kind of project movement selects the center. A cross-section movement
                    // takes the road point at a given station, a movement from another project
                    // takes its vector, and with no movement the midpoint of the cached center
                    // points is used.
                    if (road.ParentProject.MovementInformation is MovementCrossection)
                    {
                        // The movement station is an offset from the road start, and it is scaled
                        // when a transformation is given. For example, Start 100, Station 25 and
                        // ScaleFactor 2 give station 150.
                        double station = road.Start + (road.ParentProject.MovementInformation as MovementCrossection).Station * ((scaleTransformation != null) ? scaleTransformation.ScaleFactor : 1);
                        // Sta is compared exactly here. When no cached section has that exact
                        // station, the section is built through the dictionary path of
                        // GetCorssSection.
                        CrossSection cs = crossSectionsInRange.FirstOrDefault(item => item.Sta == station);
                        if (cs == null)
                        {
                            cs = road.GetCorssSection(station);
                        }
                        if (cs != null)
                        {
                            SpaceXYZ centerPoint = cs.CenterPoint;
                            if (centerPoint != null)
                            {
                                center.X = centerPoint.X;
                                center.Y = centerPoint.Y;
                                // A null elevation on the center point is taken as 0.
                                center.Z = (centerPoint.Z != null) ? (double)centerPoint.Z : 0;
                            }
                        }
                    }
                    else if (road.ParentProject.MovementInformation is MovementOtherProject)
                    {
                        TemporaryXYZ movementVector = (road.ParentProject.MovementInformation as MovementOtherProject).GetMovementVector();
                        if (movementVector != null)
                        {
                            if (scaleTransformation != null)
                            {
                                // The vector is divided by the scale factor, while the station
                                // above is multiplied by it. With factor 2, a vector of (200, 100)
                                // becomes (100, 50).
                                movementVector /= scaleTransformation.ScaleFactor;
                            }
                            center.X = movementVector.X;
                            center.Y = movementVector.Y;
                            center.Z = (movementVector.Z != null) ? (double)movementVector.Z : 0;
                        }
                    }
                    else if (crossSectionsInRange.Count > 0)
                    {
                        // This finds the midpoint of the bounding box, not the average. Center X
                        // values of 0, 10 and 40 give 20, whereas the mean would be 16.67.
                        double minX = double.PositiveInfinity;
                        double minY = double.PositiveInfinity;
                        double minZ = double.PositiveInfinity;
                        double maxX = double.NegativeInfinity;
                        double maxY = double.NegativeInfinity;
                        double maxZ = double.NegativeInfinity;
                        foreach (CrossSection cs in crossSectionsInRange)
                        {
                            if (minX > cs.CenterPoint.X)
                                minX = cs.CenterPoint.X;
                            if (minY > cs.CenterPoint.Y)
                                minY = cs.CenterPoint.Y;
                            // Comparing with a null Z is false, so sections without an elevation
                            // are skipped for Z. If every Z is null, minZ and maxZ stay infinite
                            // and the resulting center Z is NaN.
                            if (minZ > cs.CenterPoint.Z)
                                minZ = (double)cs.CenterPoint.Z;
                            if (maxX < cs.CenterPoint.X)
                                maxX = cs.CenterPoint.X;
                            if (maxY < cs.CenterPoint.Y)
                                maxY = cs.CenterPoint.Y;
                            if (maxZ < cs.CenterPoint.Z)
                                maxZ = (double)cs.CenterPoint.Z;
                        }
                        center.X = (minX + maxX) * 0.5;
                        center.Y = (minY + maxY) * 0.5;
                        center.Z = (minZ + maxZ) * 0.5;
                    }
                }
            }
            return center;
        }

        #region serializacja
        /// <summary>
        /// Serialization function
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base members are written first and this type's SerializedName fields second, which
            // matches the order the deserialization constructor reads them.
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(RoadPart), info, context, false);
        }

        /// <summary>
        /// Deserialization callback function
        /// </summary>
        /// <param name="sender"></param>
        public void OnDeserialization(Object sender)
        {
        }

        /// <summary>
        /// Constructor used for derialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected RoadPart(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // This type's fields are restored only after the base constructor has rebuilt the
            // AlignmentPart state, the same order used when they were written.
            SerializationHelper.DeserializeObjectContent(this, typeof(RoadPart), info, context, false);
        }
        #endregion

        /// <summary>
        /// Constructor of Road Part
        /// Transfrom AlignmentPater to RoadPart
        /// </summary>
        /// <param name="part">Alignment part</param>
        /// <param name="centerPoint">Projects center point</param>
        public RoadPart(AlignmentPart part, SpaceXYZ centerPoint)
            : base(part.Start, part.Length + part.Start)
        {
            // The base receives the start and end stations, where end is Start plus Length. The
            // center point is stored, and each horizontal element copy is moved by it.
            this.m_projectCenterPoint = centerPoint;

            // The road keeps the source part's Guid, so both objects carry the same ObjectGuid.
            this.ObjectGuid = part.ObjectGuid;
            foreach (IHorizontalElement h in part.HorizontalProfile)
            {  // iteracja po elementach profilu poziomego
                IHorizontalElement he = (IHorizontalElement)h.Clone();  // pobiera element i robi jego kopię
                he.Move(centerPoint); // przesuwa element profilu o wektor przesunięcia
                this.HorizontalProfile.Add(he);  // dodaje kopię elementu do nowego poziomego profilu podłużnego osi projektu
            }

            // VerticalProfile is replaced by a new list. TopologyProfile stays null unless the
            // source has a topology profile, which is checked further down.
            this.VerticalProfile = new List<IVerticalElement>();
            this.TopologyProfile = null;
            // The vertical elements live in the station and elevation plane. The shift vector
            // therefore carries the center's Z in Y, and X and Z are zero. A center of (500, 300,
            // 120) becomes a move of (0, 120, 0), which raises every elevation by 120 and leaves
            // the stations alone.
            if (centerPoint.Z != null)
            {
                SpaceXYZ movePoint = centerPoint.Clone();
                movePoint.X = 0;
                movePoint.Y = (double)centerPoint.Z;
                movePoint.Z = 0;
                foreach (IVerticalElement v in part.VerticalProfile)
                {  // iteracja po elementach profilu pionowego
                    IVerticalElement ve = (IVerticalElement)v.Clone();  // pobiera element i robi jego kopię
                    ve.Move(movePoint); // przesuwa element profilu o wektor przesunięcia
                    // The station fields are recomputed from the source element's point X values.
                    // A start X of 100 and an end X of 250 give StartLength 100 and Length 150.
                    ve.StartLength = v.StartPoint.X;
                    ve.Length = v.EndPoint.X - v.StartPoint.X;
                    // EndLength is read from the source element's stored StartLength and Length,
                    // not from the values just assigned to the copy.
                    ve.EndLength = v.StartLength + v.Length;
                    this.VerticalProfile.Add(ve);  // dodaje kopię elementu do nowego pionowego profilu podłużnego osi projektu
                }
                // A topology copy is made only when the index is not -1 and the list exists.
                // Otherwise the null assigned above stays.
                if (part.TopologyProfileIndex != -1 && part.TopologyProfile != null)
                {// sprawdza czy jest profil topowy i jeśli jest wykpuje analiogicznie jak profil normalny przesuwając jego elementy
                    this.TopologyProfile = new List<IVerticalElement>();
                    foreach (IVerticalElement v in part.TopologyProfile)
                    {  // iteracja po elementach profilu pionowego
                        IVerticalElement ve = (IVerticalElement)v.Clone();  // pobiera element i robi jego kopię
                        ve.Move(movePoint); // przesuwa element profilu o wektor przesunięcia
                        ve.StartLength = v.StartPoint.X;
                        ve.Length = v.EndPoint.X - v.StartPoint.X;
                        ve.EndLength = v.StartLength + v.Length;
                        this.TopologyProfile.Add(ve);  // dodaje kopię elementu do nowego pionowego profilu podłużnego osi projektu
                    }
                }
            }
            else
            {
                // When the center has no Z, the elements are copied with their station fields
                // recomputed but are not shifted.
                foreach (IVerticalElement v in part.VerticalProfile)
                {  // iteracja po elementach profilu pionowego
                    IVerticalElement ve = (IVerticalElement)v.Clone();  // pobiera element i robi jego kopię
                    ve.StartLength = v.StartPoint.X;
                    ve.Length = v.EndPoint.X - v.StartPoint.X;
                    ve.EndLength = v.StartLength + v.Length;
                    this.VerticalProfile.Add(ve);  // dodaje kopię elementu do nowego pionowego profilu podłużnego osi projektu
                }
                if (part.TopologyProfileIndex != -1 && part.TopologyProfile != null)
                {// sprawdza czy jest profil topowy i jeśli jest wykpuje analiogicznie jak profil normalny
                    this.TopologyProfile = new List<IVerticalElement>();
                    foreach (IVerticalElement v in part.TopologyProfile)
                    {  // iteracja po elementach profilu pionowego
                        IVerticalElement ve = (IVerticalElement)v.Clone();  // pobiera element i robi jego kopię
                        ve.StartLength = v.StartPoint.X;
                        ve.Length = v.EndPoint.X - v.StartPoint.X;
                        ve.EndLength = v.StartLength + v.Length;
                        this.TopologyProfile.Add(ve);  // dodaje kopię elementu do nowego pionowego profilu podłużnego osi projektu
                    }
                }
            }

            // Names and parent link are taken from the source part, so ParentProject and the other
            // parent-chain getters resolve through the part passed in.
            this.ObjectName = part.ObjectName;
            this.Name = part.Name;
            this.ParentAlignment = part;
            this.CrossSections = part.CrossSections;
            this.FullCrossSections = null;
            // The unit is set to meter no matter what unit the source part declares.
            this.LinearUnit = LandXMLProject.Units.meter;
            this.TopologyGroupIndex = part.TopologyGroupIndex;
            this.TopologyProfileIndex = part.TopologyProfileIndex;
            this.VerticalGroupIndex = part.VerticalGroupIndex;
            this.VerticalProfileIndex = part.VerticalProfileIndex;
            this.FullCrossSections = new CrossSectionCollection();
            // The source cross sections are put in station order before the copy, so
            // FullCrossSections is built in ascending Sta. Code elsewhere treats index 0 and
            // Count-1 as the two station ends.
            part.CrossSections.SortCrossSectionsBySTA();
            foreach (CrossSection p in part.CrossSections)
            {
                bool found = true;
                // The rounding is written back onto the source part's own CrossSection objects,
                // not onto a copy.
                p.Sta = Math.Round(p.Sta, Common.Constants.DoubleRoundValue);
                // This is a duplicate check against the sections already kept. The first section
                // at a station wins, and a later one within DeltaInDoubleComparsion is dropped.
                // Stations 0, 20, 20 and 40 keep 0, 20 and 40.
                foreach (CrossSection p2 in this.FullCrossSections)
                {
                    if (Math.Abs(p2.Sta - p.Sta) < Common.Constants.DeltaInDoubleComparsion)
                    {
                        found = false;
                        break;
                    }
                }
                if (found == true)
                    this.FullCrossSections.Add(p.Clone());
            }
        }

        /// <summary>
        /// Allows to clear data related to topology visualisation
        /// </summary>
        public void ClearTopologyInformation(bool allSurfaces)
        {
            // allSurfaces is passed through unchanged, and the data that gets cleared belongs to
            // the owning project, not to this road.
            ParentAlignment.ParentAlignment.ParentRoad.ParentProject.ClearTopologyData(allSurfaces);
        }

        /// <summary>
        /// Serialisation
        /// </summary>
        public byte[] Serialize()

        {
            // BinaryFormatter calls the ISerializable GetObjectData above to write the object.
            MemoryStream memstr = new MemoryStream();
            BinaryFormatter bf = new BinaryFormatter();
            bf.Serialize(memstr, this);
            byte[] str = memstr.ToArray();
            memstr.Close();
            return str;
        }

        /// <summary>
        /// Deserialisation
        /// </summary>
        public static RoadPart Deserialize(byte[] stringPart)
        {
            // Reading goes through the protected deserialization constructor. The cast throws
            // InvalidCastException when the stream's root object is not a RoadPart.
            MemoryStream memstr = new MemoryStream(stringPart);
            BinaryFormatter bf = new BinaryFormatter();
            RoadPart newAlignmentPart = (RoadPart)bf.Deserialize(memstr);
            memstr.Close();
            return newAlignmentPart;
        }

        /// <summary>
        /// This method rebuilds the edge points of fcs in two symmetric passes. One uses the left
        /// width and slope on both sides, and the other uses the right width and slope on both
        /// sides. Each pass rotates by -angleRad. For each side, the candidate closest to the
        /// existing point is kept, so the left and right labels survive even if the rotation swaps
        /// them. The center point's horizontal and vertical segments must be set, because their
        /// tangent parameters are read.
        /// </summary>
        private void CorrectCrossectionValues(CrossSection fcs, double angleRad)
        {
            SpaceXYZ TestleftPoint1 = null;
            SpaceXYZ TestrightPoint1 = null;
            SpaceXYZ TestbottomPoint1 = null;
            SpaceXYZ TesttransformationVector1 = null;
            CrossSectionHelper.RotationCrossSection(fcs.CenterPoint, fcs.LeftWidth, fcs.LeftSlope, fcs.LeftWidth, fcs.LeftSlope, -angleRad, fcs.CenterPoint.HorizontalSegment.GetTangentParameters(fcs.CenterPoint), fcs.CenterPoint.VerticalSegment.GetTangentParameters(fcs.CenterPoint), out TestleftPoint1, out TestrightPoint1, out TestbottomPoint1, out TesttransformationVector1);
            // Here is how the closer candidate is picked. With an existing LeftPoint of (-5, 0)
            // and candidates (-5.01, 0) and (5, 0), dist1 is 0.01 and dist2 is 10, so the left
            // candidate is kept. A tie also keeps the left candidate.
            double dist1 = GeomUtility.GetLength(fcs.LeftPoint, TestleftPoint1);
            double dist2 = GeomUtility.GetLength(fcs.LeftPoint, TestrightPoint1);
            if (dist1 > dist2)
            {
                fcs.LeftPoint = TestrightPoint1;
            }
            else
            {
                fcs.LeftPoint = TestleftPoint1;
            }


            SpaceXYZ TestleftPoint2 = null;
            SpaceXYZ TestrightPoint2 = null;
            SpaceXYZ TestbottomPoint2 = null;
            SpaceXYZ TesttransformationVector2 = null;
            CrossSectionHelper.RotationCrossSection(fcs.CenterPoint, fcs.RightWidth, fcs.RightSlope, fcs.RightWidth, fcs.RightSlope, -angleRad, fcs.CenterPoint.HorizontalSegment.GetTangentParameters(fcs.CenterPoint), fcs.CenterPoint.VerticalSegment.GetTangentParameters(fcs.CenterPoint), out TestleftPoint2, out TestrightPoint2, out TestbottomPoint2, out TesttransformationVector2);

            double dist3 = GeomUtility.GetLength(fcs.RightPoint, TestleftPoint2);
            double dist4 = GeomUtility.GetLength(fcs.RightPoint, TestrightPoint2);
            if (dist3 > dist4)
            {
                fcs.RightPoint = TestrightPoint2;
            }
            else
            {
                fcs.RightPoint = TestleftPoint2;
            }


            // The bottom point and transformation vector come from the left-width pass. The
            // right-width pass is used only where the first pass produced null.
            fcs.BottomPoint = (TestbottomPoint1 != null) ? TestbottomPoint1 : TestbottomPoint2;
            fcs.TransformationVector = (TesttransformationVector1 != null) ? TesttransformationVector1 : TesttransformationVector2;
        }

        private void CorrectCrossectionValues(CrossSection fcs)
        {
            // A zero angle means no skew, so the rotation is -0 and the section is square to the
            // road.
            CorrectCrossectionValues(fcs, 0);
        }

        /// <summary>
        /// This must run before the interpolating lookups, because GetCrossSectionForPoint reads
        /// CenterPoint.Length from FullCrossSections entries.
        /// </summary>
        public void PrepareCrossSections()
        {
            // Every center point is assigned in a first pass. FindLeftAndRightPoint, which
            // receives the whole road, therefore runs only after all entries have one.
            foreach (CrossSection cs in this.FullCrossSections)
            {
                cs.CenterPoint = GetPointAtLength(cs.Sta, VerticalProfile);
            }
            // The edge points are found first and then passed through CorrectCrossectionValues
            // with a zero angle, which keeps their left and right labels.
            foreach (CrossSection cs in this.FullCrossSections)
            {
                cs.FindLeftAndRightPoint(this, true);
                CorrectCrossectionValues(cs);
            }
        }

        /// <summary>
        /// This samples the road every 1.0 station unit from the first to the last full cross
        /// section, then adds a sample at the last station. For stations 0 and 3.5, the samples
        /// fall at 0, 1, 2, 3 and 3.5. Each sample gets a linearly interpolated section.
        /// </summary>
        private List<CrossSection> GetCrossSectionsByStep(bool addOriginalCrossSections)
        {
            List<SpaceXYZ> centralizedPointsTmp = new List<SpaceXYZ>();
            List<CrossSection> processedCrossSections = new List<CrossSection>();
            // With an empty FullCrossSections both values stay 0, the loop is skipped, and a
            // single sample at station 0 is taken.
            double currentSta = 0;
            double stop = 0;
            // zakres w którym przeliczane będą centralizowane chmury punktów
            if (this.FullCrossSections.Count > 0)
            {
                currentSta = this.FullCrossSections[0].Sta;
                stop = this.FullCrossSections[this.FullCrossSections.Count - 1].Sta;
            }
            while (currentSta < stop)
            {
                // The points come from ParentAlignment's horizontal geometry paired with this
                // road's vertical profile.
                centralizedPointsTmp.Add(this.ParentAlignment.GetPointAtLength(currentSta, this.VerticalProfile));
                currentSta += 1.0;
            }
            // The last station is added on its own, because the loop stops before reaching it
            // whenever the range is not a whole number of units.
            centralizedPointsTmp.Add(this.ParentAlignment.GetPointAtLength(stop, this.VerticalProfile));
            int idx = 0;
            for (int i = 0; i < centralizedPointsTmp.Count; i++)
            {
                CrossSection pcs, fcs;
                // idx is passed as the starting index of the search. Samples increase along the
                // road, so each search resumes near the previous one instead of scanning from the
                // start.
                var index = CrossSectionHelper.FindPrecedingAndFollowingCs(this.FullCrossSections, centralizedPointsTmp[i], idx, out pcs, out fcs);
                // The next search starts one index before the returned index, or at 0, so a
                // neighbour just behind the next sample is not skipped.
                idx = (index == 0) ? index : index - 1;
                processedCrossSections.Add(GetCrossSectionForPoint(centralizedPointsTmp[i], pcs, fcs));
            }
            if (addOriginalCrossSections)
            {
                // When requested, the design sections are merged in next to the generated ones.
                processedCrossSections.AddRange(this.FullCrossSections);
            }
            // The merged list is ordered by CrossSection's own comparison.
            processedCrossSections.Sort();
            return processedCrossSections;
        }

        // 
        // Elementy profilu podłużnego i poziomego tworzące oś projektu
        // 
        public List<IHorizontalElement> GetAlignmentEquations()
        {
            return this.HorizontalProfile;
        }

        public List<IVerticalElement> GetProfileEquations()
        {
            return VerticalProfile;
        }

        /// <summary>
        /// Zwraca offset pionowy powierzchni wiertnej na składowej pionowej w seamentnie verticalSegment dla danej grubości thickness
        /// i połóżenia na osi poziomej offsetVector
        /// </summary>
        public double GetVerticalOffsetForThickness(double thickness, double length)
        {
            // The result is 0 when no point is found at the station or the point has no vertical
            // segment.
            var pointAtLength = GetPointAtLength(length, VerticalProfile);

            // The vertical segment under the station does the thickness calculation, using the
            // same station as input.
            if (pointAtLength != null && pointAtLength.VerticalSegment != null)
            {
                return pointAtLength.VerticalSegment.FindZMoveFactorForThickness(thickness, length);
            }
            return 0;
        }

        /// <summary>
        /// Wylicza punkt znajdujący się na osi pionowej dla danego punktu na osi poziomej
        /// </summary>
        /// <param name="station">Punkt na osi poziomej</param>
        /// <returns></returns>
        public SpaceXYZ GetRoadCenterPoint(double station)
        {
            // The station is resolved through the dictionary-cached square section of
            // GetCorssSection.
            return this.GetCorssSection(station).CenterPoint;
        }

        public CrossSection GetCorssSection(double length)
        {
            // A request at a right angle is square, and for a square request only the middle slot
            // [1] is filled, while [0] and [2] stay null.
            return this.GetCorssSection(length, System.Math.PI / 2)[1];
        }

        public CrossSection[] GetCorssSection(double length, double angleRad)
        {
            // The key is built from the angle as passed, before any normalisation. A negative
            // angle is therefore cached under its own value, even though it is computed as a right
            // angle.
            Descriptor d = new Descriptor(length, angleRad);
            CrossSection[] resultTable = new CrossSection[3];
            // A cache hit returns the stored array itself, so changes a caller makes to its
            // sections also change the cached entry.
            if (this.crossectionsDictionary.Count > 0)
            {
                if (this.crossectionsDictionary.ContainsKey(d))
                {
                    return this.crossectionsDictionary[d];
                }
            }
            double alpha = 0;
            double multiplyAngle = 1;
            // A negative angle is replaced by a right angle, giving a square section.
            if (angleRad < 0)
            {
                angleRad = System.Math.PI / 2;
            }
            // Angles above π are reduced modulo π, so 3π/2 becomes π/2 and is treated as square.
            // Angles from 0 to π are used as given.
            if (angleRad > System.Math.PI)
            {
                alpha = angleRad % System.Math.PI;
            }
            else
            {
                alpha = angleRad;
            }
            // The center at the requested station comes from this road's profiles. Its neighbours
            // in FullCrossSections provide the values to interpolate.
            SpaceXYZ centralizedPointsTmp = this.GetPointAtLength(length, this.VerticalProfile);
            CrossSection previousCs, nextCs;
            CrossSectionHelper.FindPrecedingAndFollowingCs(this.FullCrossSections, centralizedPointsTmp, out previousCs, out nextCs);
            // An alpha within tolerance of π/2 means a square section. In that case only the
            // linearly interpolated middle section is cached.
            if (Math.Abs(alpha - System.Math.PI / 2) < Common.Constants.DeltaInDoubleComparsion)
            {
                resultTable[1] = this.GetCrossSectionForPoint(centralizedPointsTmp, previousCs, nextCs, true);
                // The array is added after the lookup above missed. Adding an equal key twice
                // would throw, which the miss rules out here.
                this.crossectionsDictionary.Add(d, resultTable);
            }
            else
            {
                // The square section at the station is the starting point. Only its edge points
                // are replaced by those found by the skew search.
                CrossSection normalCrossSection = this.GetCrossSectionForPoint(centralizedPointsTmp, previousCs, nextCs, true);
                // An angle past π/2 leans backwards, so the left search walks toward lower
                // stations.
                if (alpha > System.Math.PI / 2)
                {
                    multiplyAngle = -1;
                }
                // The first search step is one hundredth of the road length, so a 500 long road
                // starts with steps of 5.
                double currentStep = this.Length / 100;
                double moveFactor = length + currentStep * multiplyAngle;
                double previousDistance = length;
                // na chwilę obecną algorytm dziala dla przesunięć do minus 60m, za duży przeskok skutuje błędami wyliczeń, optymalnym przesunięciem jest 5m
                SpaceXYZ tgLine = GeomUtility.SubXYZ(this.GetPointAtLength(length + 0.01, this.VerticalProfile), centralizedPointsTmp);
                CrossSection cscL = null;
                // An exception thrown by the left search or its refinement is caught and dropped.
                // cscL then stays null and the left point of the square section is kept.
                try
                {
                    cscL = this.GetLeftPoint(ref previousDistance, ref moveFactor, ref currentStep, ref multiplyAngle, ref tgLine, ref centralizedPointsTmp, ref angleRad);
                    if (cscL != null)
                    {
                        // The found station is recomputed through GetCrossSection2, so the left
                        // edge point comes from the Hermite-based path, not from the linear
                        // interpolation used during the search.
                        cscL = this.GetCrossSection2(cscL.Sta);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }
                // The right side is searched in the opposite station direction, starting again
                // from a fresh step.
                multiplyAngle = multiplyAngle * -1;
                currentStep = this.Length / 100;
                moveFactor = length + currentStep * multiplyAngle;
                previousDistance = length;
                // For the right search, the tangent chord points backwards, to the point 0.01
                // before the station.
                tgLine = GeomUtility.SubXYZ(this.GetPointAtLength(length - 0.01, this.VerticalProfile), centralizedPointsTmp);
                CrossSection cscR = null;
                try
                {
                    cscR = this.GetRightPoint(ref previousDistance, ref moveFactor, ref currentStep, ref multiplyAngle, ref tgLine, ref centralizedPointsTmp, ref angleRad);
                    if (cscR != null)
                    {
                        cscR = this.GetCrossSection2(cscR.Sta);
                    }
                }
                catch (Exception ex)
                {
                    ex.ToString();
                }

                // A side whose search found nothing keeps the edge point of the square section.
                if (cscL != null)
                {
                    normalCrossSection.LeftPoint = cscL.LeftPoint;
                }
                if (cscR != null)
                {
                    normalCrossSection.RightPoint = cscR.RightPoint;
                }
                normalCrossSection.Type = CrossSection.CSType.generated;
                // The offsets are measured in plan. With Z dropped, a center at (0, 0) and a left
                // point at (3, 4) give a LeftOffset of 5.
                SpaceXYZ cp = new SpaceXYZ(normalCrossSection.CenterPoint.X, normalCrossSection.CenterPoint.Y, 0);
                SpaceXYZ lp = new SpaceXYZ(normalCrossSection.LeftPoint.X, normalCrossSection.LeftPoint.Y, 0);
                SpaceXYZ rp = new SpaceXYZ(normalCrossSection.RightPoint.X, normalCrossSection.RightPoint.Y, 0);
                normalCrossSection.LeftOffset = GeomUtility.GetLength(cp, lp);
                normalCrossSection.RightOffset = GeomUtility.GetLength(cp, rp);
                // A missing Z counts as 0 on either end of the rise.
                double leftSlope = ((normalCrossSection.LeftPoint.Z != null) ? (double)normalCrossSection.LeftPoint.Z : 0) - ((normalCrossSection.CenterPoint.Z != null) ? (double)normalCrossSection.CenterPoint.Z : 0);
                double rightSlope = ((normalCrossSection.RightPoint.Z != null) ? (double)normalCrossSection.RightPoint.Z : 0) - ((normalCrossSection.CenterPoint.Z != null) ? (double)normalCrossSection.CenterPoint.Z : 0);
                // The slope is rise over plan offset, in percent. A left Z of 101, a center Z of
                // 100 and an offset of 5 give 20.
                normalCrossSection.LeftSlope = leftSlope / normalCrossSection.LeftOffset * 100;
                normalCrossSection.RightSlope = rightSlope / normalCrossSection.RightOffset * 100;
                // The correction receives the skew measured from square, that is angle minus π/2,
                // and it negates that value when rotating.
                this.CorrectCrossectionValues(normalCrossSection, angleRad - System.Math.PI / 2);
                // The side sections are placed by station: a later station goes in [2] and an
                // earlier one in [0]. If both sides fall on the same side of Sta, the right side's
                // assignment overwrites the left's.
                if (cscL != null)
                {
                    if (cscL.Sta > normalCrossSection.Sta)
                    {
                        resultTable[2] = cscL;
                    }
                    else
                    {
                        resultTable[0] = cscL;
                    }
                }
                if (cscR != null)
                {
                    if (cscR.Sta > normalCrossSection.Sta)
                    {
                        resultTable[2] = cscR;
                    }
                    else
                    {
                        resultTable[0] = cscR;
                    }
                }
                // The middle slot always holds the adjusted normal section, even when neither side
                // search succeeded.
                resultTable[1] = normalCrossSection;
                this.crossectionsDictionary.Add(d, resultTable);
            }
            // This also sets the angle on the object inside the cached array, because resultTable
            // is the instance stored in the dictionary.
            resultTable[1].RotationAngleRad = angleRad;
            return resultTable;
        }

        /// <summary>
        /// This runs the same skew search as GetCorssSection, without catching exceptions. It
        /// builds its own middle section with a bottom point one unit below the center. When either
        /// side search finds nothing, it throws LandXMLOperationException.
        /// </summary>
        public CrossSection[] GetCorssSectionOld(double length, double angleRad)
        {
            Descriptor d = new Descriptor(length, angleRad);
            if (this.crossectionsDictionary.Count > 0)
            {
                if (this.crossectionsDictionary.ContainsKey(d))
                {
                    return this.crossectionsDictionary[d];
                }
            }
            double alpha = 0;
            double multiplyAngle = 1;
            if (angleRad < 0)
            {
                angleRad = System.Math.PI / 2;
            }
            if (angleRad > System.Math.PI)
            {
                alpha = angleRad % System.Math.PI;
            }
            else
            {
                alpha = angleRad;
            }

            SpaceXYZ centralizedPointsTmp = this.GetPointAtLength(length, this.VerticalProfile);
            CrossSection previousCs, nextCs;
            CrossSectionHelper.FindPrecedingAndFollowingCs(this.FullCrossSections, centralizedPointsTmp, out previousCs, out nextCs);
            // A square request caches and returns an array where only the middle slot [1] is
            // filled.
            if (Math.Abs(alpha - System.Math.PI / 2) < Common.Constants.DeltaInDoubleComparsion)
            {
                CrossSection[] crossSIdx = new CrossSection[3];
                crossSIdx[1] = this.GetCrossSectionForPoint(centralizedPointsTmp, previousCs, nextCs, true);
                this.crossectionsDictionary.Add(d, crossSIdx);
                return crossSIdx;
            }
            if (alpha > System.Math.PI / 2)
            {
                multiplyAngle = -1;
            }
            double currentStep = this.Length / 100;
            double moveFactor = length + currentStep * multiplyAngle;
            double previousDistance = length;
            // na chwilę obecną algorytm dziala dla przesunięć do minus 60m, za duży przeskok skutuje błędami wyliczeń, optymalnym przesunięciem jest 5m
            SpaceXYZ tgLine = GeomUtility.SubXYZ(this.GetPointAtLength(length + 0.01, this.VerticalProfile), centralizedPointsTmp);
            // The left search returns null when its station leaves the range from Start to
            // Start+Length, or when no neighbouring design sections are found on its first call.
            // Such a null leads to the exception below.
            CrossSection cscL = this.GetLeftPoint(ref previousDistance, ref moveFactor, ref currentStep, ref multiplyAngle, ref tgLine, ref centralizedPointsTmp, ref angleRad);
            multiplyAngle = multiplyAngle * -1;
            currentStep = this.Length / 100;
            moveFactor = length + currentStep * multiplyAngle;
            previousDistance = length;
            tgLine = GeomUtility.SubXYZ(this.GetPointAtLength(length - 0.01, this.VerticalProfile), centralizedPointsTmp);
            CrossSection cscR = this.GetRightPoint(ref previousDistance, ref moveFactor, ref currentStep, ref multiplyAngle, ref tgLine, ref centralizedPointsTmp, ref angleRad);
            // The middle section is built from scratch at the requested length. It is not
            // interpolated from neighbours, so its widths come only from the edge points found.
            CrossSection NormalCrossSection = new CrossSection();
            NormalCrossSection.Sta = length;
            NormalCrossSection.CenterPoint = centralizedPointsTmp;
            NormalCrossSection.BottomPoint = NormalCrossSection.CenterPoint.Clone();
            // Subtracting from a nullable Z leaves a null elevation null.
            NormalCrossSection.BottomPoint.Z -= 1;
            if (cscL == null || cscR == null)
            {
                throw new LandXMLOperationException("Alignment is too short to get crossection with angle " + alpha + " at length " + length);
            }
            NormalCrossSection.LeftPoint = cscL.LeftPoint;
            NormalCrossSection.RightPoint = cscR.RightPoint;
            NormalCrossSection.Type = CrossSection.CSType.generated;
            SpaceXYZ cp = new SpaceXYZ(NormalCrossSection.CenterPoint.X, NormalCrossSection.CenterPoint.Y, 0);
            SpaceXYZ lp = new SpaceXYZ(NormalCrossSection.LeftPoint.X, NormalCrossSection.LeftPoint.Y, 0);
            SpaceXYZ rp = new SpaceXYZ(NormalCrossSection.RightPoint.X, NormalCrossSection.RightPoint.Y, 0);
            NormalCrossSection.LeftOffset = GeomUtility.GetLength(cp, lp);
            NormalCrossSection.RightOffset = GeomUtility.GetLength(cp, rp);
            double? lc = NormalCrossSection.CenterPoint.Z - NormalCrossSection.LeftPoint.Z;
            double? rc = NormalCrossSection.CenterPoint.Z - NormalCrossSection.RightPoint.Z;
            // Slopes are set only when both elevation differences exist. A zero plan offset gives
            // a slope of 0 instead of a division.
            if (lc != null && rc != null)
            {
                // Here the slope is center minus edge over the plan offset, in percent. A center
                // at 100, an edge at 99 and an offset of 5 give 20.
                NormalCrossSection.LeftSlope = ((NormalCrossSection.LeftOffset != 0) ? ((double)lc / NormalCrossSection.LeftOffset) : 0) * 100;
                NormalCrossSection.RightSlope = ((NormalCrossSection.RightOffset != 0) ? ((double)rc / NormalCrossSection.RightOffset) : 0) * 100;
            }
            CrossSection[] csc = new CrossSection[3];
            // The three slots are ordered by station, with the middle section always in [1].
            if (cscL.Sta < cscR.Sta)
            {
                csc[0] = cscL;
                csc[1] = NormalCrossSection;
                csc[2] = cscR;
            }
            else
            {
                csc[2] = cscL;
                csc[1] = NormalCrossSection;
                csc[0] = cscR;
            }
            // The array is cached under the key built from the requested length and angle.
            this.crossectionsDictionary.Add(d, csc);
            return csc;
        }

        /// <summary>
        /// This is a recursive search along the road for the station whose left edge, seen from
        /// point, makes targetAngle with tangentVector. It advances by currentStep in the direction
        /// given by stepMultiplyFactor until the angle passes the target. It then steps back,
        /// halves the step and continues. Recursion ends when the step drops below 0.001, or when a
        /// call returns null, in which case the caller's section is used.
        /// </summary>
        private CrossSection GetLeftPoint(ref double previousDistance, ref double currentDistance, ref double currentStep, ref double stepMultiplyFactor, ref SpaceXYZ tangentVector, ref SpaceXYZ point, ref double targetAngle)
        {
            // A station outside the range from Start to Start+Length ends this branch with null,
            // so the caller returns the last valid section it computed.
            if (currentDistance > this.Length + this.Start || currentDistance < this.Start)
            {
                return null;
            }
            // Each trial station gets a linearly interpolated section from its neighbours in
            // FullCrossSections.
            SpaceXYZ newPoint = this.GetPointAtLength(currentDistance, this.VerticalProfile);
            CrossSection precedingCs, followingCs;
            CrossSectionHelper.FindPrecedingAndFollowingCs(this.FullCrossSections, newPoint, out precedingCs, out followingCs);
            // Without both neighbours there is nothing to interpolate, and null is returned to the
            // caller.
            if (precedingCs == null || followingCs == null)
            {
                return null;
            }
            CrossSection csc = this.GetCrossSectionForPoint(newPoint, precedingCs, followingCs, true);
            // The angle is measured between the tangent and the vector from the original center to
            // this trial section's left edge.
            double currentAngle = GeomUtility.AngleBetweenVect(tangentVector, GeomUtility.SubXYZ(csc.LeftPoint, point));
            // The comparison flips with the direction. Walking forward continues while the angle
            // is above the target, and walking backward continues while it is below.
            if (stepMultiplyFactor > 0)
            {

                if (currentAngle > targetAngle)
                {
                    previousDistance = currentDistance;
                    currentDistance = currentDistance + currentStep * stepMultiplyFactor;
                    CrossSection cscNext = this.GetLeftPoint(ref previousDistance, ref currentDistance, ref currentStep, ref stepMultiplyFactor, ref tangentVector, ref point, ref targetAngle);
                    return (cscNext != null) ? cscNext : csc;
                }
                else
                {
                    // On an overshoot, both distances move back one step before the step is
                    // halved, so the next trial lands halfway into the interval just passed.
                    previousDistance = previousDistance - currentStep * stepMultiplyFactor;
                    currentDistance = currentDistance - currentStep * stepMultiplyFactor;
                    // Halving from a first step of 5 takes 13 halvings to fall below 0.001, since
                    // 5/4096 is about 0.00122 and 5/8192 is about 0.00061.
                    currentStep = currentStep / 2;
                    // When the step is below 0.001, the current section is returned as the result.
                    if (currentStep < 0.001)
                    {
                        return csc;
                    }
                    CrossSection cscNext = this.GetLeftPoint(ref previousDistance, ref currentDistance, ref currentStep, ref stepMultiplyFactor, ref tangentVector, ref point, ref targetAngle);
                    return (cscNext != null) ? cscNext : csc;
                }
            }
            else
            {
                // This is the backward walk. The angle shrinks toward the target from below, so
                // the test is mirrored.
                if (currentAngle < targetAngle)
                {
                    previousDistance = currentDistance;
                    currentDistance = currentDistance + currentStep * stepMultiplyFactor;
                    CrossSection cscNext = this.GetLeftPoint(ref previousDistance, ref currentDistance, ref currentStep, ref stepMultiplyFactor, ref tangentVector, ref point, ref targetAngle);
                    return (cscNext != null) ? cscNext : csc;
                }
                else
                {
                    // The step back and halving work as in the forward branch, with the sign
                    // carried by stepMultiplyFactor.
                    previousDistance = previousDistance - currentStep * stepMultiplyFactor;
                    currentDistance = currentDistance - currentStep * stepMultiplyFactor;
                    currentStep = currentStep / 2;
                    if (currentStep < 0.001)
                    {
                        return csc;
                    }
                    CrossSection cscNext = this.GetLeftPoint(ref previousDistance, ref currentDistance, ref currentStep, ref stepMultiplyFactor, ref tangentVector, ref point, ref targetAngle);
                    return (cscNext != null) ? cscNext : csc;
                }
            }
        }

        /// <summary>
        /// This mirrors GetLeftPoint but measures against the right edge, with the angle tests
        /// reversed, because the right edge lies on the other side of the tangent.
        /// </summary>
        private CrossSection GetRightPoint(ref double previousDistance, ref double currentDistance, ref double currentStep, ref double stepMultiplyFactor, ref SpaceXYZ tangentVector, ref SpaceXYZ point, ref double targetAngle)
        {
            // Outside the range from Start to Start+Length the branch ends with null, and the
            // caller keeps its own section.
            if (currentDistance > this.Length + this.Start || currentDistance < this.Start)
            {
                return null;
            }
            SpaceXYZ newPoint = this.GetPointAtLength(currentDistance, this.VerticalProfile);
            CrossSection precedingCs, followingCs;
            CrossSectionHelper.FindPrecedingAndFollowingCs(this.FullCrossSections, newPoint, out precedingCs, out followingCs);
            if (precedingCs == null || followingCs == null)
            {
                return null;
            }
            CrossSection csc = this.GetCrossSectionForPoint(newPoint, precedingCs, followingCs, true);
            // The angle is measured from the tangent to the vector from the original center to
            // this section's right edge.
            double currentAngle = GeomUtility.AngleBetweenVect(tangentVector, GeomUtility.SubXYZ(csc.RightPoint, point));
            if (stepMultiplyFactor > 0)
            {

                // Walking forward, the right search continues while the angle is below the target,
                // the reverse of the left search.
                if (currentAngle < targetAngle)
                {
                    previousDistance = currentDistance;
                    currentDistance = currentDistance + currentStep * stepMultiplyFactor;
                    CrossSection cscNext = this.GetRightPoint(ref previousDistance, ref currentDistance, ref currentStep, ref stepMultiplyFactor, ref tangentVector, ref point, ref targetAngle);
                    return (cscNext != null) ? cscNext : csc;
                }
                else
                {
                    previousDistance = previousDistance - currentStep * stepMultiplyFactor;
                    currentDistance = currentDistance - currentStep * stepMultiplyFactor;
                    currentStep = currentStep / 2;
                    if (currentStep < 0.001)
                    {
                        return csc;
                    }
                    CrossSection cscNext = this.GetRightPoint(ref previousDistance, ref currentDistance, ref currentStep, ref stepMultiplyFactor, ref tangentVector, ref point, ref targetAngle);
                    return (cscNext != null) ? cscNext : csc;
                }
            }
            else
            {
                // Walking backward, the right search continues while the angle is above the
                // target.
                if (currentAngle > targetAngle)
                {
                    previousDistance = currentDistance;
                    currentDistance = currentDistance + currentStep * stepMultiplyFactor;
                    CrossSection cscNext = this.GetRightPoint(ref previousDistance, ref currentDistance, ref currentStep, ref stepMultiplyFactor, ref tangentVector, ref point, ref targetAngle);
                    return (cscNext != null) ? cscNext : csc;
                }
                else
                {
                    previousDistance = previousDistance - currentStep * stepMultiplyFactor;
                    currentDistance = currentDistance - currentStep * stepMultiplyFactor;
                    currentStep = currentStep / 2;
                    if (currentStep < 0.001)
                    {
                        return csc;
                    }
                    CrossSection cscNext = this.GetRightPoint(ref previousDistance, ref currentDistance, ref currentStep, ref stepMultiplyFactor, ref tangentVector, ref point, ref targetAngle);
                    return (cscNext != null) ? cscNext : csc;
                }
            }
        }

        /// <summary>
        /// Offsets, slopes and PGL offset are interpolated between the two neighbours, weighted by
        /// inverse distance along the road. With two neighbours this equals linear interpolation.
        /// The result then gets its edge points through FindLeftAndRightPoint and the zero-angle
        /// correction.
        /// </summary>
        private CrossSection GetCrossSectionForPoint(SpaceXYZ point, CrossSection precedingCs, CrossSection followingCs, bool transform = true)
        {
            // A missing neighbour is replaced by the first or last full cross section. This
            // indexing needs FullCrossSections to be non-empty.
            if (precedingCs == null)
            {
                precedingCs = this.FullCrossSections[0];
            }
            if (followingCs == null)
            {
                followingCs = this.FullCrossSections[this.FullCrossSections.Count - 1];
            }
            // distandceBefore is the following section's station minus the point's, and
            // distandceAfter is the point's station minus the preceding section's. Both read
            // CenterPoint.Length, so neighbour center points must be set.
            double distandceBefore = followingCs.CenterPoint.Length - point.Length;
            double distandceAfter = point.Length - precedingCs.CenterPoint.Length;
            double leftOffset = 0;
            double rightOffset = 0;
            double leftSlope = 0;
            double rightSlope = 0;
            double pglOffset = 0;
            // When the point sits on a neighbour, that neighbour's values are copied directly.
            // This also avoids dividing by a zero distance below.
            if (Math.Abs(distandceBefore) < Common.Constants.DeltaInDoubleComparsion)
            {
                leftOffset = followingCs.LeftOffset;
                rightOffset = followingCs.RightOffset;
                leftSlope = followingCs.LeftSlope;
                rightSlope = followingCs.RightSlope;
                pglOffset = followingCs.PglOffset;
            }
            else if (Math.Abs(distandceAfter) < Common.Constants.DeltaInDoubleComparsion)
            {
                leftOffset = precedingCs.LeftOffset;
                rightOffset = precedingCs.RightOffset;
                leftSlope = precedingCs.LeftSlope;
                rightSlope = precedingCs.RightSlope;
                pglOffset = precedingCs.PglOffset;
            }
            else
            {
                // Here is a worked example. Preceding at 0 with offset 3, following at 10 with
                // offset 5, and the point at 2 give distances 8 and 2 and inverses 0.125 and 0.5.
                // The result is (0.125×5 + 0.5×3)/0.625 = 3.4, the same as linear interpolation.
                double invertedDistanceBefore = 1 / distandceBefore;
                double invertedDistanceAfter = 1 / distandceAfter;
                leftOffset = (invertedDistanceBefore * followingCs.LeftOffset + invertedDistanceAfter * precedingCs.LeftOffset) / (invertedDistanceBefore + invertedDistanceAfter);
                rightOffset = (invertedDistanceBefore * followingCs.RightOffset + invertedDistanceAfter * precedingCs.RightOffset) / (invertedDistanceBefore + invertedDistanceAfter);
                leftSlope = (invertedDistanceBefore * followingCs.LeftSlope + invertedDistanceAfter * precedingCs.LeftSlope) / (invertedDistanceBefore + invertedDistanceAfter);
                rightSlope = (invertedDistanceBefore * followingCs.RightSlope + invertedDistanceAfter * precedingCs.RightSlope) / (invertedDistanceBefore + invertedDistanceAfter);
                pglOffset = (invertedDistanceBefore * followingCs.PglOffset + invertedDistanceAfter * precedingCs.PglOffset) / (invertedDistanceBefore + invertedDistanceAfter);
            }
            // The station of the new section is the point's length along the road, not a requested
            // station. Callers that need a specific Sta overwrite it afterwards.
            CrossSection ret = new CrossSection(point.Length, leftOffset, rightOffset, leftSlope, rightSlope, pglOffset);
            ret.CenterPoint = point;
            // The edge points are found from the interpolated values and then passed through the
            // zero-angle correction, which keeps the left and right labels.
            ret.FindLeftAndRightPoint(this, transform);
            this.CorrectCrossectionValues(ret);
            ret.Type = CrossSection.CSType.generated;
            // ToString uses the current culture, so the station name's decimal separator follows
            // the thread culture.
            ret.StaName = ret.Sta.ToString();
            return ret;
        }

        /// <summary>
        /// This fetches the skewed triple from GetCorssSection at π/2 plus skewAngle. It then
        /// rebuilds each section with RotationCrossSection, using a short tangent chord and the
        /// section's RotationAngleRad. A side slot that is null is filled with the rebuilt middle
        /// section.
        /// </summary>
        private CrossSection[] GetCrossSection1(double station, double skewAngle)
        {
            // The skew is measured from square, so a zero skew gives a right angle.
            double srA = skewAngle + _PI2;
            CrossSection[] csc = this.GetCorssSection(station, srA);
            // The lambda builds a new CrossSection each time, so its rotated points do not replace
            // those of the input.
            Func<CrossSection, CrossSection> csRot = (argCrossSection) =>
            {
                SpaceXYZ centerPoint = this.GetPointAtLength(argCrossSection.Sta, this.VerticalProfile);
                // The tangent chord spans 0.005 each side of the station. Near an end it collapses
                // to one side: at Start+0.002 the back end is the center itself, and the chord is
                // 0.007 long.
                double lengthOffset = 0.005;
                SpaceXYZ h1 = centerPoint;
                if (argCrossSection.Sta - lengthOffset > this.Start)
                {
                    h1 = this.GetPointAtLength(argCrossSection.Sta - lengthOffset, this.VerticalProfile);
                }
                SpaceXYZ h2 = centerPoint;
                if (argCrossSection.Sta + lengthOffset < this.End)
                {
                    h2 = this.GetPointAtLength(argCrossSection.Sta + lengthOffset, this.VerticalProfile);
                }
                SpaceXYZ testVector = GeomUtility.SubXYZ(h2, h1);
                SpaceXYZ testLeftPoint;
                SpaceXYZ testRightPoint;
                SpaceXYZ testTransformationVector;
                SpaceXYZ testBottomPoint;

                // The rotation takes the negated RotationAngleRad, which is why the side sections
                // are forced to a right angle before they are passed in.
                CrossSectionHelper.RotationCrossSection(argCrossSection.CenterPoint, testVector, argCrossSection.LeftWidth, argCrossSection.LeftSlope, argCrossSection.RightWidth, argCrossSection.RightSlope, -argCrossSection.RotationAngleRad, out testLeftPoint, out testRightPoint, out testBottomPoint, out testTransformationVector);

                return new CrossSection()
                {
                    BottomPoint = testBottomPoint,
                    CenterPoint = argCrossSection.CenterPoint,
                    LeftOffset = argCrossSection.LeftOffset,
                    LeftPoint = testLeftPoint,
                    LeftSlope = argCrossSection.LeftSlope,
                    ParentAlignment = argCrossSection.ParentAlignment,
                    PglOffset = argCrossSection.PglOffset,
                    RightOffset = argCrossSection.RightOffset,
                    RightPoint = testRightPoint,
                    RightSlope = argCrossSection.RightSlope,
                    RotationAngleRad = argCrossSection.RotationAngleRad,
                    Sta = argCrossSection.Sta,
                    StaName = argCrossSection.StaName,
                    TransformationVector = testTransformationVector,
                    Type = argCrossSection.Type
                };
            };

            CrossSection[] result = new CrossSection[3];
            // Slots [0] and [2] start as the rebuilt middle section, so the result has no null
            // entries even for a square request.
            result[1] = csRot(csc[1]);
            result[0] = result[1];
            if (csc[0] != null)
            {
                // This changes the side section stored in GetCorssSection's dictionary, because
                // csc is the cached array.
                csc[0].RotationAngleRad = _PI2;
                result[0] = csRot(csc[0]);
            }
            result[2] = result[1];
            if (csc[2] != null)
            {
                csc[2].RotationAngleRad = _PI2;
                result[2] = csRot(csc[2]);
            }
            return result;
        }

        private CrossSection GetCrossSection1(double station)
        {
            // A zero skew returns the square middle section of the Hermite-based lookup.
            CrossSection csc = this.GetCrossSection2(station, 0)[1];
            return csc;
        }

        // 
        // Funkcja zwracająca przekrój poprzeczny drogi dla danego miejsca na osi drogi w metrażu (przesunięcie wzdłużne)
        // uwzględniający przesunięcie się szerokości przkroju w wyniku przesunięcia osi drogi ParentanAlignment.Pgl
        // zwraca przekrój w postaci obiektu CrossSection z uzupełnionymi szerokościami i pochyleniami dla lewej i prawej
        // krawędzi przeknroju oraz wektorem transformacji IX, IY
        // 

        public virtual CrossSection GetCrossSection2(double station)
        {
            // A virtual entry point. GetCorssSection refines its skew search results through it,
            // so an override changes those edge points too.
            return GetCrossSection3(station);
        }

        /// <summary>
        /// This virtual skewed variant is used by GetCrossSection1(station) with a zero skew, and
        /// an override changes that result as well.
        /// </summary>
        public virtual CrossSection[] GetCrossSection2(double station, double skewAngle)
        {
            return GetCrossSection3(station, skewAngle);
        }

        /// <summary>
        /// The sampled center is moved only when the first full cross section has a non-zero
        /// PglOffset. Only that first entry is checked. Otherwise the plain profile point is
        /// returned.
        /// </summary>
        private SpaceXYZ GetMovedByPGLCenterPoint(double length)
        {
            SpaceXYZ centerPoint = GetPointAtLength(length, this.VerticalProfile);
            if (FullCrossSections.Count > 0 && Math.Abs(FullCrossSections[0].PglOffset) > Common.Constants.DeltaInDoubleComparsion)
            {
                //wyznaczenie punktu przekroju dla len
                CrossSection movedCrossSection = this.GetCorssSection(length);
                //wyznaczenie wynikowego punktu przekroju
                if (movedCrossSection != null)
                {
                    // GetCorssSection returns the instance held in its dictionary.
                    // FindLeftAndRightPoint therefore updates the cached section in place.
                    movedCrossSection.FindLeftAndRightPoint(this, true);
                    centerPoint = movedCrossSection.CenterPoint;
                }
            }
            return centerPoint;
        }
        /// <summary>
        /// This returns the square section at a station. A cached clone is used if one exists.
        /// Before Start and after End the section is extrapolated with Hermite.GetPrevious or
        /// GetNext. Inside the range it is interpolated linearly and then replaced by four-point
        /// Hermite interpolation when the station is not a design station. A clone of every new
        /// result is cached.
        /// </summary>
        private CrossSection GetCrossSection3(double station)
        {
            // A station of exactly 0 is read as the road start. With Start 1000, a request for 0
            // returns the section at 1000.
            if (station == 0)
                station = Start;

            // A cache hit is a clone, so the caller may change it freely.
            CrossSection cs = TryGetCrossSection3(station);
            if (cs != null)
                return cs;

            // Before the start, the station is mirrored into the road. For Start 100 and station
            // 95, d is 5, so sections at 100, 105 and 110 feed the extrapolation.
            if (station < Start)
            {
                CrossSection cs1 = GetCrossSection3(Start);
                double d = Start - station;
                CrossSection cs2 = GetCrossSection3(Start + d);
                // When the mirrored third station passes End, a clone of the second section
                // relabelled at that station stands in for it, so the outer values do not change.
                double d2 = Start + 2 * d;
                CrossSection cs3;
                if (d2 > End)
                {
                    cs3 = cs2.Clone();
                    cs3.Sta = d2;
                }
                else
                    cs3 = GetCrossSection3(d2);

                double leftWidth = Hermite.GetPrevious(cs1.Sta, cs1.LeftWidth, cs2.Sta, cs2.LeftWidth, cs3.Sta, cs3.LeftWidth);
                double rightWidth = Hermite.GetPrevious(cs1.Sta, cs1.RightWidth, cs2.Sta, cs2.RightWidth, cs3.Sta, cs3.RightWidth);
                double leftSlope2 = Hermite.GetPrevious(cs1.Sta, cs1.LeftSlope, cs2.Sta, cs2.LeftSlope, cs3.Sta, cs3.LeftSlope);
                double rightSlope2 = Hermite.GetPrevious(cs1.Sta, cs1.RightSlope, cs2.Sta, cs2.RightSlope, cs3.Sta, cs3.RightSlope);
                // The unit-free offset (Start - station, 0, 0) is turned into the road direction
                // at Start, and the center is moved back along it. A d of 5 places the center 5
                // units behind the start point.
                SpaceXYZ tangenVector = CrossSectionHelper.Rotate(new SpaceXYZ(Start - station, 0, 0), cs1.TransformationVector);
                SpaceXYZ centerPoint = GeomUtility.SubXYZ(cs1.CenterPoint, tangenVector);
                SpaceXYZ leftPoint;
                SpaceXYZ rightPoint;
                SpaceXYZ bottomPoint;
                SpaceXYZ transformationVector;
                CrossSectionHelper.RotationCrossSection(centerPoint, tangenVector, leftWidth, leftSlope2, rightWidth, rightSlope2, _mPI2, out leftPoint, out rightPoint, out bottomPoint, out transformationVector);
                // cs1 is never the cached instance itself, because both cache hits and stored
                // entries are clones. Overwriting its fields here leaves the cached Start section
                // unchanged.
                cs = cs1;
                cs.BottomPoint = bottomPoint;
                cs.CenterPoint = centerPoint;
                cs.LeftPoint = leftPoint;
                cs.LeftSlope = leftSlope2;
                cs.LeftWidth = leftWidth;
                cs.RotationAngleRad = _PI2;
                cs.RightPoint = rightPoint;
                cs.RightSlope = rightSlope2;
                cs.RightWidth = rightWidth;
                cs.TransformationVector = transformationVector;
                cs.Sta = station;

            }
            else if (station > End)
            {
                // This mirrors the before-start branch. For End 500 and station 505, sections at
                // 500, 495 and 490 are used, and the third is a relabelled clone if 490 is before
                // Start.
                CrossSection cs1 = GetCrossSection3(End);
                double d = station - End;
                CrossSection cs2 = GetCrossSection3(End - d);
                double d2 = End - 2 * d;
                CrossSection cs3;
                if (d2 < Start)
                {
                    cs3 = cs2.Clone();
                    cs3.Sta = d2;
                }
                else
                    cs3 = GetCrossSection3(d2);

                double leftWidth = Hermite.GetNext(cs3.Sta, cs3.LeftWidth, cs2.Sta, cs2.LeftWidth, cs1.Sta, cs1.LeftWidth);
                double rightWidth = Hermite.GetNext(cs3.Sta, cs3.RightWidth, cs2.Sta, cs2.RightWidth, cs1.Sta, cs1.RightWidth);
                double leftSlope2 = Hermite.GetNext(cs3.Sta, cs3.LeftSlope, cs2.Sta, cs2.LeftSlope, cs1.Sta, cs1.LeftSlope);
                double rightSlope2 = Hermite.GetNext(cs3.Sta, cs3.RightSlope, cs2.Sta, cs2.RightSlope, cs1.Sta, cs1.RightSlope);
                // The center is moved forward from End along the road direction by station minus
                // End.
                SpaceXYZ tangenVector = CrossSectionHelper.Rotate(new SpaceXYZ(station - End, 0, 0), cs1.TransformationVector);
                SpaceXYZ centerPoint = GeomUtility.AddXYZ(cs1.CenterPoint, tangenVector);
                SpaceXYZ leftPoint;
                SpaceXYZ rightPoint;
                SpaceXYZ bottomPoint;
                SpaceXYZ transformationVector;
                CrossSectionHelper.RotationCrossSection(centerPoint, tangenVector, leftWidth, leftSlope2, rightWidth, rightSlope2, _mPI2, out leftPoint, out rightPoint, out bottomPoint, out transformationVector);
                cs = cs1;
                cs.BottomPoint = bottomPoint;
                cs.CenterPoint = centerPoint;
                cs.LeftPoint = leftPoint;
                cs.LeftSlope = leftSlope2;
                cs.LeftWidth = leftWidth;
                cs.RotationAngleRad = _PI2;
                cs.RightPoint = rightPoint;
                cs.RightSlope = rightSlope2;
                cs.RightWidth = rightWidth;
                cs.TransformationVector = transformationVector;
                cs.Sta = station;
            }
            else
            {
                CrossSection cs1;
                CrossSection cs2;

                // Inside the road, the center comes straight from the profiles at the requested
                // station.
                SpaceXYZ centerPoint = GetPointAtLength(station, this.VerticalProfile);

                // The two design sections around the center feed a first, linear estimate.
                CrossSectionHelper.FindPrecedingAndFollowingCs(this.FullCrossSections, centerPoint, out cs1, out cs2);
                cs = GetCrossSectionForPoint(centerPoint, cs1, cs2);

                // The chord of 0.005 each side runs between PGL-moved centers, so the section is
                // square to the shifted axis when a PGL offset exists.
                double lengthOffset = 0.005;
                SpaceXYZ h1 = cs.CenterPoint;
                if (cs.Sta - lengthOffset > this.Start)
                {
                    h1 = GetMovedByPGLCenterPoint(cs.Sta - lengthOffset);
                }

                SpaceXYZ h2 = cs.CenterPoint;
                if (cs.Sta + lengthOffset < this.End)
                {
                    h2 = GetMovedByPGLCenterPoint(cs.Sta + lengthOffset);
                }
                SpaceXYZ testVector = GeomUtility.SubXYZ(h2, h1);
                SpaceXYZ testLeftPoint = null;
                SpaceXYZ testRightPoint = null;
                SpaceXYZ testTransformationVector = null;
                SpaceXYZ testBottomPoint = null;

                // The minus right angle gives a square section, and the stored rotation is set to
                // a right angle to match.
                CrossSectionHelper.RotationCrossSection(cs.CenterPoint, testVector, cs.LeftWidth, cs.LeftSlope, cs.RightWidth, cs.RightSlope, _mPI2, out testLeftPoint, out testRightPoint, out testBottomPoint, out testTransformationVector);
                cs.BottomPoint = testBottomPoint;
                cs.LeftPoint = testLeftPoint;
                cs.RotationAngleRad = _PI2;
                cs.RightPoint = testRightPoint;
                cs.TransformationVector = testTransformationVector;
                // Sta is reset to the requested station, because GetCrossSectionForPoint labels
                // the section by the point's length.
                cs.Sta = station;
                // Any exception in this refinement is caught, and the linear section above is
                // kept. One example is a neighbour that is null when its Sta is read.
                try
                {
                    CrossSection csPreceding = null;
                    CrossSection csFollowing = null;
                    CrossSection csBeforePreceding = null;
                    CrossSection csNextFollowing = null;
                    // A null result means the station is not a design station. The four neighbours
                    // are then used for a Hermite estimate, which replaces the linear one.
                    if (GetCrossSection3(station, out csBeforePreceding, out csPreceding, out csFollowing, out csNextFollowing) == null)
                    {
                        if (csBeforePreceding == null)
                            csBeforePreceding = GetCrossSection3(csPreceding.Sta - (csFollowing.Sta - csPreceding.Sta));

                        if (csNextFollowing == null)
                            csNextFollowing = GetCrossSection3(csFollowing.Sta + (csFollowing.Sta - csPreceding.Sta));

                        cs = GetCrossSection3(station, csBeforePreceding, csPreceding, csFollowing, csNextFollowing);
                    }
                }
                catch (Exception ex)
                {
                    ex.GetType();

                }
            }

            // Only a clone is cached, so the returned object and the cache entry can be changed
            // independently.
            if (cs != null && TryGetCrossSection3(station) == null)
                CrossSections3.Add(Clone(cs));

            return cs;
        }

        /// <summary>
        /// This builds a skewed triple around the square section at station. For each side, a
        /// station is searched whose edge, seen from the center, makes the oriented angle skewAngle
        /// with the square edge direction. The middle section is then rebuilt with those plan
        /// lengths and slopes, rotated by π/2 plus skewAngle. A zero skew puts the same square
        /// section in all three slots.
        /// </summary>
        private CrossSection[] GetCrossSection3(double station, double skewAngle)
        {
            // A cache hit is a cloned array, matched on the middle section's station and rotation
            // angle.
            CrossSection[] csc_array = TryGetCrossSection3(station, skewAngle);
            if (csc_array != null)
                return csc_array;

            csc_array = new CrossSection[3];

            // This is the rotation stored on a skewed middle section. The cache lookup compares
            // against the same sum.
            double srA = skewAngle + _PI2;

            // csc comes from GetCrossSection3(station), which never returns the cached instance.
            // Rewriting it below therefore leaves the square cache unchanged.
            CrossSection csc = this.GetCrossSection3(station);

            csc_array[1] = csc;

            // The edge directions are taken in plan, with Z dropped, so the oriented angles below
            // are plan angles.
            SpaceXYZ csLeftVector = GeomUtility.SubXYZ(csc.LeftPoint, csc.CenterPoint);
            SpaceXYZ leftVector = new SpaceXYZ(csLeftVector.X, csLeftVector.Y, 0);
            SpaceXYZ csRightVector = GeomUtility.SubXYZ(csc.RightPoint, csc.CenterPoint);
            SpaceXYZ rightVector = new SpaceXYZ(csRightVector.X, csRightVector.Y, 0);
            // Only a skew beyond tolerance runs the side searches. Otherwise all three slots share
            // the square section.
            if (Math.Abs(skewAngle) > Common.Constants.DeltaInDoubleComparsion)
            {
                double length1;
                double leftSurfaceSlope;
                double length2;
                double rightSurfaceSlope;
                if (skewAngle > 0)
                {
                    // The first trial offset is LeftWidth × Math.Atan(skewAngle). A LeftWidth of
                    // 10 and a skew of 0.5 give about 4.64.
                    double currentStep = (csc.LeftWidth * Math.Atan(skewAngle));
                    double currentDist = currentStep;
                    CrossSection ret = this.GetCrossSection3(station + currentDist);
                    SpaceXYZ testVect = GeomUtility.SubXYZ(ret.LeftPoint, csc.CenterPoint);
                    SpaceXYZ testSpaceXYZ = new SpaceXYZ(testVect.X, testVect.Y, 0);
                    // The angle is measured from the square left edge to the trial section's left
                    // edge, both seen from the original center.
                    double currentAngle = GeomUtility.OrientedAngleBetweenVect(leftVector, testSpaceXYZ);

                    // The search advances by currentDist while the angle is below skewAngle. On an
                    // overshoot it halves currentDist and steps back.
                    while (Math.Abs(skewAngle - currentAngle) > Common.Constants.DeltaInDoubleComparsion)
                    {
                        if (currentAngle > skewAngle)
                        {
                            currentDist = currentDist / 2;
                            ret = this.GetCrossSection3(ret.Sta - currentDist);
                        }
                        else
                        {
                            ret = this.GetCrossSection3(ret.Sta + currentDist);
                        }
                        testVect = GeomUtility.SubXYZ(ret.LeftPoint, csc.CenterPoint);
                        testSpaceXYZ = new SpaceXYZ(testVect.X, testVect.Y, 0);
                        currentAngle = GeomUtility.OrientedAngleBetweenVect(leftVector, testSpaceXYZ);
                        // The search also ends when the found edge is at a right angle to the
                        // square edge direction.
                        if (Math.Abs(_PI2 - currentAngle) < Common.Constants.DeltaInDoubleComparsion)
                        {
                            break;
                        }
                        // The search stops when the step vanishes, or when the trial station is
                        // more than 30 initial steps away. With an initial step of 4.64, that
                        // limit is about 139 station units.
                        if (Math.Abs(currentDist) < Common.Constants.DeltaInDoubleComparsion || Math.Abs(ret.Sta - csc.Sta) > Math.Abs(_maxSkewAngleOffset * currentStep))
                        {
                            break;
                        }
                    }
                    length1 = GeomUtility.GetLength(testSpaceXYZ);
                    // The slope is the negated rise over the plan length, in percent. A center at
                    // 100, an edge at 99 and a length of 5 give 20.
                    leftSurfaceSlope = -((((ret.LeftPoint.Z != null) ? (double)ret.LeftPoint.Z : 0) - ((csc.CenterPoint.Z != null) ? (double)csc.CenterPoint.Z : 0)) / length1 * 100);
                    // The right edge is searched in the opposite station direction with its own
                    // first step, from RightWidth.
                    currentStep = (csc.RightWidth * Math.Atan(skewAngle));
                    currentDist = currentStep;
                    // The right search starts behind the station and moves back while the angle is
                    // below the target.
                    CrossSection ret2 = this.GetCrossSection3(station - currentDist);
                    SpaceXYZ testVect2 = GeomUtility.SubXYZ(ret2.RightPoint, csc.CenterPoint);
                    SpaceXYZ testSpaceXYZ2 = new SpaceXYZ(testVect2.X, testVect2.Y, 0);
                    double currentAngle2 = GeomUtility.OrientedAngleBetweenVect(rightVector, testSpaceXYZ2);
                    while (Math.Abs(skewAngle - currentAngle2) > Common.Constants.DeltaInDoubleComparsion)
                    {
                        if (currentAngle2 > skewAngle)
                        {
                            currentDist = currentDist / 2;
                            ret2 = this.GetCrossSection3(ret2.Sta + currentDist);
                        }
                        else
                        {
                            ret2 = this.GetCrossSection3(ret2.Sta - currentDist);
                        }
                        testVect2 = GeomUtility.SubXYZ(ret2.RightPoint, csc.CenterPoint);
                        testSpaceXYZ2 = new SpaceXYZ(testVect2.X, testVect2.Y, 0);
                        currentAngle2 = GeomUtility.OrientedAngleBetweenVect(rightVector, testSpaceXYZ2);
                        if (Math.Abs(_PI2 - currentAngle2) < Common.Constants.DeltaInDoubleComparsion)
                        {
                            break;
                        }
                        if (Math.Abs(currentDist) < Common.Constants.DeltaInDoubleComparsion || Math.Abs(ret2.Sta - csc.Sta) > Math.Abs(_maxSkewAngleOffset * currentStep))
                        {
                            break;
                        }
                    }

                    // The side sections are ordered by station, with [0] earlier and [2] later,
                    // whichever side they came from.
                    if (ret.Sta > ret2.Sta)
                    {
                        csc_array[2] = ret;
                        csc_array[0] = ret2;
                    }
                    else
                    {
                        csc_array[0] = ret;
                        csc_array[2] = ret2;
                    }

                    // The right width of the skewed section is the plan distance from the center
                    // to the found right edge.
                    length2 = GeomUtility.GetLength(testSpaceXYZ2);
                    rightSurfaceSlope = -(((ret2.RightPoint.Z != null) ? (double)ret2.RightPoint.Z : 0) - ((csc.CenterPoint.Z != null) ? (double)csc.CenterPoint.Z : 0)) / length2 * 100;
                }
                else
                {
                    // A negative skew swaps the roles: the right edge is searched ahead of the
                    // station and the left edge behind it. The tests are mirrored for the negative
                    // angle.
                    double currentStep = (csc.RightWidth * Math.Atan(-skewAngle));
                    double currentDist = currentStep;
                    CrossSection ret = this.GetCrossSection3(station + currentDist);
                    SpaceXYZ testVect = GeomUtility.SubXYZ(ret.RightPoint, csc.CenterPoint);
                    SpaceXYZ testSpaceXYZ = new SpaceXYZ(testVect.X, testVect.Y, 0);
                    double currentAngle = GeomUtility.OrientedAngleBetweenVect(rightVector, testSpaceXYZ);
                    while (Math.Abs(skewAngle - currentAngle) > Common.Constants.DeltaInDoubleComparsion)
                    {
                        // The angle approaches the negative target from above, so an overshoot is
                        // a value below skewAngle.
                        if (currentAngle < skewAngle)
                        {
                            currentDist = currentDist / 2;
                            ret = this.GetCrossSection3(ret.Sta - currentDist);
                        }
                        else
                        {
                            ret = this.GetCrossSection3(ret.Sta + currentDist);
                        }
                        testVect = GeomUtility.SubXYZ(ret.RightPoint, csc.CenterPoint);
                        testSpaceXYZ = new SpaceXYZ(testVect.X, testVect.Y, 0);
                        currentAngle = GeomUtility.OrientedAngleBetweenVect(rightVector, testSpaceXYZ);
                        if (Math.Abs(_PI2 - currentAngle) < Common.Constants.DeltaInDoubleComparsion)
                        {
                            break;
                        }
                        if (Math.Abs(currentDist) < Common.Constants.DeltaInDoubleComparsion || Math.Abs(ret.Sta - csc.Sta) > Math.Abs(_maxSkewAngleOffset * currentStep))
                        {
                            break;
                        }
                    }
                    length2 = GeomUtility.GetLength(testSpaceXYZ);
                    rightSurfaceSlope = -(((ret.RightPoint.Z != null) ? (double)ret.RightPoint.Z : 0) - ((csc.CenterPoint.Z != null) ? (double)csc.CenterPoint.Z : 0)) / length2 * 100;
                    currentStep = (csc.LeftWidth * Math.Atan(-skewAngle));
                    currentDist = currentStep;
                    CrossSection ret2 = this.GetCrossSection3(station - currentDist);
                    SpaceXYZ testVect2 = GeomUtility.SubXYZ(ret2.LeftPoint, csc.CenterPoint);
                    SpaceXYZ testSpaceXYZ2 = new SpaceXYZ(testVect2.X, testVect2.Y, 0);
                    double currentAngle2 = GeomUtility.OrientedAngleBetweenVect(leftVector, testSpaceXYZ2);
                    while (Math.Abs(skewAngle - currentAngle2) > Common.Constants.DeltaInDoubleComparsion)
                    {
                        if (currentAngle2 < skewAngle)
                        {
                            currentDist = currentDist / 2;
                            ret2 = this.GetCrossSection3(ret2.Sta + currentDist);
                        }
                        else
                        {
                            ret2 = this.GetCrossSection3(ret2.Sta - currentDist);
                        }
                        testVect2 = GeomUtility.SubXYZ(ret2.LeftPoint, csc.CenterPoint);
                        testSpaceXYZ2 = new SpaceXYZ(testVect2.X, testVect2.Y, 0);
                        currentAngle2 = GeomUtility.OrientedAngleBetweenVect(leftVector, testSpaceXYZ2);
                        if (Math.Abs(_PI2 - currentAngle2) < Common.Constants.DeltaInDoubleComparsion)
                        {
                            break;
                        }
                        if (Math.Abs(currentDist) < Common.Constants.DeltaInDoubleComparsion || Math.Abs(ret2.Sta - csc.Sta) > Math.Abs(_maxSkewAngleOffset * currentStep))
                        {
                            break;
                        }
                    }
                    if (ret.Sta > ret2.Sta)
                    {
                        csc_array[2] = ret;
                        csc_array[0] = ret2;
                    }
                    else
                    {
                        csc_array[0] = ret;
                        csc_array[2] = ret2;
                    }
                    length1 = GeomUtility.GetLength(testSpaceXYZ2);
                    leftSurfaceSlope = -(((ret2.LeftPoint.Z != null) ? (double)ret2.LeftPoint.Z : 0) - ((csc.CenterPoint.Z != null) ? (double)csc.CenterPoint.Z : 0)) / length1 * 100;
                }
                // Rotating the unit X axis by the section's transformation vector gives the road
                // direction at the station.
                SpaceXYZ csLVector = CrossSectionHelper.Rotate(new SpaceXYZ(1, 0, 0), csc.TransformationVector);

                SpaceXYZ leftPoint;
                SpaceXYZ rightPoint;
                SpaceXYZ bottomPoint;
                SpaceXYZ transformationVector;
                // The middle section is rebuilt with the searched plan lengths and slopes, rotated
                // by -(π/2 + skewAngle).
                CrossSectionHelper.RotationCrossSection(csc.CenterPoint, csLVector, length1, leftSurfaceSlope, length2, rightSurfaceSlope, -srA, out leftPoint, out rightPoint, out bottomPoint, out transformationVector);
                csc.BottomPoint = bottomPoint;
                csc.LeftPoint = leftPoint;
                csc.LeftSlope = leftSurfaceSlope;
                csc.LeftWidth = length1;
                csc.RotationAngleRad = srA;

                csc.RightPoint = rightPoint;
                csc.RightSlope = rightSurfaceSlope;
                csc.RightWidth = length2;
                csc.TransformationVector = transformationVector;
                csc.Sta = station;
            }
            else
            {
                // With no skew, both side slots hold the same square object. Clone(CrossSection[])
                // turns them into separate copies when caching.
                csc_array[0] = csc;
                csc_array[2] = csc;
            }

            // The clone is stored only when no array is cached yet for this station and angle.
            if (csc_array[1] != null && TryGetCrossSection3(station, skewAngle) == null)
                SkewedCrossSections3.Add(Clone(csc_array));

            return csc_array;
        }

        /// <summary>
        /// This scans FullCrossSections in order and returns the section whose station matches
        /// within tolerance. Otherwise it returns null and reports up to two neighbours before the
        /// station and two after it, by index.
        /// </summary>
        private CrossSection GetCrossSection3(double station, out CrossSection beforePrevious, out CrossSection previous, out CrossSection next, out CrossSection afterNext)
        {
            CrossSection found = null;
            beforePrevious = null;
            previous = null;
            next = null;
            afterNext = null;

            int nextIndex = -1;
            int item1Index = -1;
            // Here is an example. For stations 0, 20, 40 and 60, a station of 30 stops at index 2
            // and gives next 40, afterNext 60, previous 20 and beforePrevious 0.
            for (int index = 0; index < FullCrossSections.Count; ++index)
            {
                found = FullCrossSections[index];
                if (Math.Abs(found.Sta - station) < Common.Constants.DeltaInDoubleComparsion)
                {
                    item1Index = index;
                    break;
                }
                else if (found.Sta > station)
                {
                    nextIndex = index;
                    break;
                }
            }
            // On an exact match, no neighbours are reported and they all stay null.
            if (item1Index > -1)
            {
                found = FullCrossSections[item1Index];
            }
            else
            {
                // nextIndex stays -1 when no design station is later, and next and previous then
                // remain null.
                found = null;
                if (nextIndex > -1)
                    next = FullCrossSections[nextIndex];

                if (nextIndex + 1 < FullCrossSections.Count)
                    afterNext = FullCrossSections[nextIndex + 1];

                // previous and beforePrevious need one or two earlier entries. For a station
                // before the second design station, they remain null.
                if (nextIndex > 0)
                    previous = FullCrossSections[nextIndex - 1];

                if (nextIndex > 1)
                    beforePrevious = FullCrossSections[nextIndex - 2];
            }

            return found;
        }

        /// <summary>
        /// Widths and slopes are interpolated with four-point Hermite curves over the neighbours'
        /// stations. All four neighbours must be non-null, so the caller creates missing outer
        /// neighbours first.
        /// </summary>
        private CrossSection GetCrossSection3(double station, CrossSection beforePrevious, CrossSection previous, CrossSection next, CrossSection afterNext)
        {
            // Each value is interpolated on its own over the same four stations.
            double leftWidth = Hermite.GetValue(station, beforePrevious.Sta, beforePrevious.LeftWidth, previous.Sta, previous.LeftWidth, next.Sta, next.LeftWidth, afterNext.Sta, afterNext.LeftWidth);
            double rightWidth = Hermite.GetValue(station, beforePrevious.Sta, beforePrevious.RightWidth, previous.Sta, previous.RightWidth, next.Sta, next.RightWidth, afterNext.Sta, afterNext.RightWidth);
            double leftSlope = Hermite.GetValue(station, beforePrevious.Sta, beforePrevious.LeftSlope, previous.Sta, previous.LeftSlope, next.Sta, next.LeftSlope, afterNext.Sta, afterNext.LeftSlope);
            double rightSlope = Hermite.GetValue(station, beforePrevious.Sta, beforePrevious.RightSlope, previous.Sta, previous.RightSlope, next.Sta, next.RightSlope, afterNext.Sta, afterNext.RightSlope);

            // PglOffset is set to 0 in this estimate, and the widths are passed where the linear
            // path passes offsets.
            CrossSection cs = new CrossSection(station, leftWidth, rightWidth, leftSlope, rightSlope, 0);

            // The tangent chord again uses PGL-moved centers 0.005 each side, falling back to the
            // section's own center near the ends.
            double lengthOffset = 0.005;
            SpaceXYZ h1 = cs.CenterPoint;
            if (cs.Sta - lengthOffset > this.Start)
            {
                h1 = GetMovedByPGLCenterPoint(cs.Sta - lengthOffset);
            }

            SpaceXYZ h2 = cs.CenterPoint;
            if (cs.Sta + lengthOffset < this.End)
            {
                h2 = GetMovedByPGLCenterPoint(cs.Sta + lengthOffset);
            }
            SpaceXYZ testVector = GeomUtility.SubXYZ(h2, h1);
            SpaceXYZ testLeftPoint = null;
            SpaceXYZ testRightPoint = null;
            SpaceXYZ testTransformationVector = null;
            SpaceXYZ testBottomPoint = null;

            // The section is rebuilt square to the road, and its stored rotation is set to a right
            // angle.
            CrossSectionHelper.RotationCrossSection(cs.CenterPoint, testVector, cs.LeftWidth, cs.LeftSlope, cs.RightWidth, cs.RightSlope, _mPI2, out testLeftPoint, out testRightPoint, out testBottomPoint, out testTransformationVector);
            cs.BottomPoint = testBottomPoint;
            cs.LeftPoint = testLeftPoint;
            cs.RotationAngleRad = _PI2;
            cs.RightPoint = testRightPoint;
            cs.TransformationVector = testTransformationVector;
            cs.Sta = station;
            return cs;
        }

        /// <summary>
        /// The list is created on first read, so callers never see a null cache.
        /// </summary>
        private List<CrossSection> CrossSections3
        {
            get
            {
                // This lazy creation is the only place the list is allocated. Transform checks the
                // backing field instead, so it skips a cache that was never used.
                if (_CrossSections3 == null)
                    _CrossSections3 = new List<CrossSection>();
                return _CrossSections3;
            }
        }

        /// <summary>
        /// This gives out the live list, not a copy. Adding to or removing from it changes what
        /// TryGetCrossSection3 finds.
        /// </summary>
        public List<CrossSection> CrossSections3Public
        {
            get { return this.CrossSections3; }
        }

        /// <summary>
        /// This is a linear scan that returns a clone of the first cached section within 0.000001
        /// of the station. The tolerance is fixed and independent of DeltaInDoubleComparsion.
        /// </summary>
        private CrossSection TryGetCrossSection3(double station)
        {
            CrossSection cs = null;
            foreach (var item in this.CrossSections3)
            {
                if (Math.Abs(item.Sta - station) < 0.000001)
                {
                    // A clone is returned so the caller's changes to the section's fields do not
                    // reach the cache.
                    cs = Clone(item);
                    break;
                }
            }
            return cs;
        }

        /// <summary>
        /// This holds cloned three-slot arrays from GetCrossSection3(station, skewAngle). It is
        /// created on first use through SkewedCrossSections3.
        /// </summary>
        private List<CrossSection[]> _SkewedCrossSections3;

        private List<CrossSection[]> SkewedCrossSections3
        {
            get
            {
                if (_SkewedCrossSections3 == null)
                    _SkewedCrossSections3 = new List<CrossSection[]>();
                return _SkewedCrossSections3;
            }
        }

        /// <summary>
        /// An entry matches when its middle section's station and rotation angle are both within
        /// 0.000001 of the request.
        /// </summary>
        private CrossSection[] TryGetCrossSection3(double station, double skewAngle)
        {
            CrossSection[] csc = null;
            // A zero skew gives a right angle, the value stored on square middle sections.
            double angle = _PI2 + skewAngle;
            foreach (var item in this.SkewedCrossSections3)
            {
                CrossSection item1 = item[1];
                if (Math.Abs(item1.Sta - station) < 0.000001 && Math.Abs(item1.RotationAngleRad - angle) < 0.000001)
                {
                    csc = Clone(item);
                    break;
                }
            }
            return csc;
        }

        /// <summary>
        /// The new section receives the listed values. The point objects are shared, not copied, so
        /// changing a point reached through a clone also changes the cached entry's point.
        /// </summary>
        private CrossSection Clone(CrossSection crossSection)
        {
            // Only the members listed in the initializer are assigned. Any other member keeps the
            // value a new CrossSection starts with.
            return new CrossSection()
            {
                BottomPoint = crossSection.BottomPoint,
                CenterPoint = crossSection.CenterPoint,
                LeftOffset = crossSection.LeftOffset,
                LeftPoint = crossSection.LeftPoint,
                LeftSlope = crossSection.LeftSlope,
                ParentAlignment = crossSection.ParentAlignment,
                PglOffset = crossSection.PglOffset,
                RightOffset = crossSection.RightOffset,
                RightPoint = crossSection.RightPoint,
                RightSlope = crossSection.RightSlope,
                RotationAngleRad = crossSection.RotationAngleRad,
                Sta = crossSection.Sta,
                TransformationVector = crossSection.TransformationVector
            };
        }

        /// <summary>
        /// Each slot is cloned separately. Slots that held the same object end up as distinct
        /// clones.
        /// </summary>
        private CrossSection[] Clone(CrossSection[] crossSections)
        {
            CrossSection[] csc_array = new CrossSection[3];
            if (crossSections[0] != null)
                csc_array[0] = Clone(crossSections[0]);
            // The middle slot is cloned without a null check, so arrays passed here must have [1]
            // set.
            csc_array[1] = Clone(crossSections[1]);
            if (crossSections[2] != null)
                csc_array[2] = Clone(crossSections[2]);
            return csc_array;
        }

        /// <summary>
        /// Overriden transform method in order to block wrong formats for transformation
        /// </summary>
        /// <param name="transformation">Geomentry transformations</param>
        public override void Transform(GeometryTransformations transformation)
        {
            // The base profiles are transformed first, then the design sections, then both list
            // caches, so cached and design geometry stay in the same coordinate frame.
            base.Transform(transformation);
            if (this.FullCrossSections != null)
            {
                foreach (CrossSection cs in this.FullCrossSections)
                    cs.Transform(transformation);
            }
            // The getter is evaluated again for the call. In the zero-vector branch it returns a
            // new object on each read.
            if (CenterPointCoordinates != null)
                CenterPointCoordinates.Transform(transformation);
            // The backing field is checked instead of the property, so a cache that was never used
            // is not created here.
            if (_CrossSections3 != null)
            {
                foreach (CrossSection cs in _CrossSections3)
                    cs.Transform(transformation);
            }
            // Every slot of each cached skewed array is transformed. Slots that were separate
            // clones are each moved once.
            if (_SkewedCrossSections3 != null)
            {
                foreach (CrossSection[] csA in _SkewedCrossSections3)
                {
                    foreach (CrossSection cs in csA)
                        cs.Transform(transformation);
                }
            }
        }

        /// <summary>
        /// Descriptor class taking two double parameters, used in corssectionsDictionary
        /// </summary>
        [Serializable]
        public class Descriptor : IEquatable<Descriptor>
        {
            /// <summary>
            /// The length and angle are set once in the constructor and are read-only afterwards.
            /// </summary>
            private double length;
            private double angleRad;

            /// <summary>
            /// Lenght in road
            /// </summary>
            public double Length
            {
                get
                {
                    return length;
                }
            }

            /// <summary>
            /// Skew angle of corssection (for skew crossection e.g. 56.35 deg )
            /// </summary>
            public double AngleRad
            {
                get
                {
                    return angleRad;
                }
            }

            /// <summary>
            /// Descriptor constructor
            /// </summary>
            /// <param name="length">Lenght in road</param>
            /// <param name="angleRad">Skew angle of corssection (for skew crossection e.g. 56.35 deg )</param>
            public Descriptor(double length, double angleRad)
            {
                // The values are stored as given. Tolerance is applied only when keys are
                // compared.
                this.length = length;
                this.angleRad = angleRad;
            }

            /// <summary>
            /// Not used
            /// </summary>
            /// <param name="obj"></param>
            /// <returns></returns>
            public override bool Equals(System.Object obj)
            {
                // The argument is cast to Descriptor. A different type throws
                // InvalidCastException, and null fails when MyEquals reads its Length.
                return this.MyEquals((Descriptor)obj);
            }

            /// <summary>
            /// Constant hash code, equality is checked with tolerance
            /// </summary>
            /// <returns></returns>
            public override int GetHashCode()
            {
                // Every key falls in the same hash bucket. Dictionary lookups therefore compare
                // the request against cached keys with MyEquals, one at a time.
                return 0;
            }

            /// <summary>
            /// Descriptor comparision
            /// </summary>
            /// <param name="other"></param>
            /// <returns></returns>
            public bool MyEquals(Descriptor other)
            {
                // Two descriptors are equal when both length and angle differ by less than
                // DeltaInDoubleComparsion.
                if (Math.Abs(this.Length - other.Length) < Common.Constants.DeltaInDoubleComparsion)
                {
                    if (Math.Abs(this.AngleRad - other.AngleRad) < Common.Constants.DeltaInDoubleComparsion)
                    {
                        return true;
                    }
                }
                return false;
            }

            bool IEquatable<Descriptor>.Equals(Descriptor other)
            {
                return this.MyEquals(other);
            }
        }
    }

}
