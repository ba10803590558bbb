/*
 * Models one stretch of a road alignment between a start and an end station. It holds its own
 * horizontal elements through the base class, clipped copies of a main vertical profile and a
 * topology profile taken from the parent alignment, and a set of cross sections.
 * SetVerticalProfile cuts the chosen parent profile down to the stretch. The Adjust methods then
 * extend or trim whatever disagrees with the stretch length: AdjustProfile fits the vertical and
 * topology profiles to the horizontal length, and AdjustHorizontalProfile fits the horizontal
 * elements to the vertical profile. Cross sections come from a tab-separated file or from other
 * lists, and AdjustCrossections keeps them within Start..End after length changes. A group or
 * profile index of -1 means no profile has been chosen.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Common;
using RoadDataModel.Curves;
using RoadDataModel.Serialization;
using RoadDataModel.Curves.Common;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Curves.Vertical;
using REX.Foundation.Utilities.Files;
using System.Windows.Media.Media3D;
using System.Windows.Media;
using System.Runtime.Remoting.Contexts;
using RoadDataModel.Road;

namespace RoadDataModel.Road
{
    /// <summary>
    /// Serializable road stretch whose own fields are written after the base class fields and read
    /// back in the same order by the streaming constructor.
    /// </summary>
    [Serializable()]
    public class AlignmentPart : BaseAlignment, ISerializable
    {
        [SerializedName("m_massObjectName")]
        private string m_massObjectName;

        [SerializedName("m_parentAlignment")]
        Alignment m_parentAlignment;

        [SerializedName("m_name")]
        string m_name;

        [SerializedName("m_verticalProfile")]
        List<IVerticalElement> m_verticalProfile;

        /// <summary>
        /// Index of the vertical profile group in the parent alignment; -1 means unset, and
        /// SetVerticalProfile then returns an empty list.
        /// </summary>
        [SerializedName("m_verticalGroupIndex")]
        int m_verticalGroupIndex = -1;

        [SerializedName("m_verticalProfileIndex")]
        int m_verticalProfileIndex = -1;

        /// <summary>
        /// Topology profiles are picked from the same parent VerticalProfile groups as the main
        /// vertical profile, using this pair of indices.
        /// </summary>
        [SerializedName("m_topologyGroupIndex")]
        int m_topologyGroupIndex = -1;

        [SerializedName("m_topologyProfileIndex")]
        int m_topologyProfileIndex = -1;

        [SerializedName("m_topologyProfile")]
        List<IVerticalElement> m_topologyProfile;

        [SerializedName("m_crossSections")]
        CrossSectionCollection m_crossSections;

        /// <summary>
        /// End station of the stretch; the constructor sets Length to this minus the start station.
        /// </summary>
        [SerializedName("m_endLength")]
        double m_endLength;

        /// <summary>
        /// Set by AdjustProfile when no vertical profile exists yet, so that the next
        /// DefineVerticalProfile also fits the clipped profile to the stretch length.
        /// </summary>
        [SerializedName("m_alignmentOtherThanVerticalProfile")]
        bool m_alignmentOtherThanVerticalProfile;

        /// <summary>
        /// Counterpart flag for the topology profile, read by DefineTopologyProfile.
        /// </summary>
        [SerializedName("m_alignmentOtherThanTopologyProfile")]
        bool m_alignmentOtherThanTopologyProfile;

        [SerializedName("m_modified")]
        bool m_modified;

        [SerializedName("m_isHorizontal")]
        private bool m_isHorizontal;

        private static class PropNames
        {
            public static string MassObjectName_Name = "MassObjectName";
            public static string Name_Name = "Name";
            public static string VerticalProfile_Name = "VerticalProfile";
            public static string VerticalProfile_Count = "VerticalProfileCount";
            public static string TopologyProfile_Name = "TopologyProfile";
            public static string CrossSections_Name = "CrossSections";
            public static string EndLength_Name = "EndLength";
            public static string VerticalGroupIndex_Name = "VerticalGroupIndex";
            public static string VerticalProfileIndex_Name = "VerticalProfileIndex";
            public static string TopologyGroupIndex_Name = "TopologyGroupIndex";
            public static string TopologyProfileIndex_Name = "TopologyProfileIndex";
            public static string AlignmentOtherThanVerticalProfile_Name = "AlignmentOtherThanVerticalProfile";
            public static string AlignmentOtherThanToplogyProfile_Name = "AlignmentOtherThanTopologyProfile";
            public static string Modified_Name = "Modified";
            public static string IsHorizontal_Name = "IsHorizontal";
        }

        /// <summary>
        /// Streaming constructor: the base state is restored first, then SerializationHelper fills
        /// this type's own fields, matching the order used by GetObjectData.
        /// </summary>
        public AlignmentPart(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(AlignmentPart), info, context, false);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Base fields go first, then the fields declared on AlignmentPart, so the streaming
            // constructor can read them back in the same sequence.
            SerializationHelper.SerializeObjectContent(this, typeof(AlignmentPart), info, context, false);            
        }

        public void OnDeserialization(object sender)
        {
        }

        public bool IsHorizontal
        {
            get { return m_isHorizontal; }
            set { m_isHorizontal = value; }
        }

        public string ObjectName
        {
            get
            {
                return m_massObjectName;
            }
            set
            {
                m_massObjectName = value;
            }
        }

        public bool Modified
        {
            get { return m_modified; }
            set { m_modified = value; }
        }

        public Alignment ParentAlignment
        {
            get { return m_parentAlignment; }
            set { m_parentAlignment = value; }
        }

        public double End
        {
            get { return m_endLength; }
            set { m_endLength = value; }
        }

        public string Name
        {
            get { return m_name; }
            set { m_name = value; }
        }

        public bool AlignmentOtherThanVerticalProfile
        {
            get { return m_alignmentOtherThanVerticalProfile; }
            set { m_alignmentOtherThanVerticalProfile = value; }
        }
        public bool AlignmentOtherThanTopologyProfile
        {
            get { return m_alignmentOtherThanTopologyProfile; }
            set { m_alignmentOtherThanTopologyProfile = value; }
        }

        public int VerticalGroupIndex
        {
            get
            {
                return m_verticalGroupIndex;
            }
            set
            {
                m_verticalGroupIndex = value;
            }
        }

        public int VerticalProfileIndex
        {
            get
            {
                return m_verticalProfileIndex;
            }
            set
            {
                m_verticalProfileIndex = value;
            }
        }

        public int TopologyGroupIndex
        {
            get
            {
                return m_topologyGroupIndex;
            }
            set
            {
                m_topologyGroupIndex = value;
            }
        }

        public int TopologyProfileIndex
        {
            get
            {
                return m_topologyProfileIndex;
            }
            set
            {
                m_topologyProfileIndex = value;
            }
        }

        public List<IVerticalElement> VerticalProfile
        {
            get { return m_verticalProfile; }
            set { m_verticalProfile = value; }
        }

        public List<IVerticalElement> TopologyProfile
        {
            get { return m_topologyProfile; }
            set { m_topologyProfile = value; }
        }

        public CrossSectionCollection CrossSections
        {
            get { return m_crossSections; }
            set { m_crossSections = value; }
        }

        /// <summary>
        /// Creates a stretch from station start to station end, with no vertical or topology
        /// profile yet (null until a Define call) and empty horizontal and cross-section lists.
        /// </summary>
        public AlignmentPart(double start, double end)
        {
            m_Start = start;
            m_endLength = end;
            m_length = end - start;
            m_crossSections = new CrossSectionCollection();
            m_verticalProfile = null;
            m_topologyProfile = null;
            m_horizontalProfile = new List<Curves.Horizontal.IHorizontalElement>();
        }

        /// <summary>
        /// Rebuilds collection as the part of the parent's chosen vertical projection that overlaps
        /// m_Start..m_endLength, reusing the list if one is passed in. An element is taken if it
        /// contains m_Start, lies wholly inside the stretch, or contains m_endLength; elements
        /// wholly outside are skipped. Example: for a stretch from 100 to 300 with elements 0–150,
        /// 150–250 and 250–400, all three are cloned. The first and last clones are then cut to the
        /// stretch ends.
        /// </summary>
        private List<IVerticalElement> SetVerticalProfile( int groupIndex, int alignmentIndex, List<IVerticalElement> collection)
        {
            if (collection != null)
            {
                collection.Clear();
            }
            else
            {
                collection = new List<IVerticalElement>();
            }
            // With either index unset the emptied list is returned, so callers get an empty
            // profile rather than null.
            if (groupIndex == -1 || alignmentIndex == -1)
            {
                return collection;
            }
            foreach (IVerticalElement element in ParentAlignment.VerticalProfile[groupIndex].ProfileAlignments[alignmentIndex].VerticalProjection)
            {
                if (m_Start >= element.StartPoint.X && element.EndPoint.X >= m_Start)
                {
                    IVerticalElement newElement = (IVerticalElement)element.Clone();
                    collection.Add(newElement);
                    continue;
                }
                if (m_Start <= element.StartPoint.X && m_endLength >= element.EndPoint.X)
                {
                    IVerticalElement newElement = (IVerticalElement)element.Clone();
                    collection.Add(newElement); 
                    continue;
                }

                if (element.StartPoint.X <= m_endLength && element.EndPoint.X >= m_endLength)
                {
                    IVerticalElement newElement = (IVerticalElement)element.Clone();
                    collection.Add(newElement);
                    continue;
                }
            }
            if (collection.Count > 0)
            {
                bool trimmingOccoured = false;

                // Only lines and arcs get their start moved. The new start elevation is read from
                // the clipped collection at m_Start, and the cut is skipped when the start is
                // already within the comparison tolerance.
                if (collection[0] is VerticalLine || collection[0] is VerticalArc)
                {
                    SpaceXYZ lineCoordAtStart = GetPointAtLength(m_Start, collection);
                    if (lineCoordAtStart != null && m_Start > collection[0].StartPoint.X && Math.Abs(m_Start - collection[0].StartPoint.X) > Constants.DeltaInDoubleComparsion)
                    {
                        // In the example the first element's start becomes X 100, with Y set to
                        // the elevation the profile gives at station 100.
                        collection[0].StartPoint.X = m_Start;
                        collection[0].StartPoint.Y = (double)lineCoordAtStart.Z;
                        trimmingOccoured = true;
                    }
                }
                if (collection[collection.Count - 1] is VerticalLine ||
                    collection[collection.Count - 1] is VerticalArc)
                {
                    // Same cut at the far end: the last element's end X becomes m_endLength (300
                    // in the example), and Y takes the elevation there.
                    SpaceXYZ lineCoordAtEnd = GetPointAtLength(m_endLength, collection);
                    if (lineCoordAtEnd != null && m_endLength < collection[collection.Count - 1].EndPoint.X && Math.Abs(m_endLength - collection[collection.Count - 1].EndPoint.X) > Constants.DeltaInDoubleComparsion)
                    {
                        collection[collection.Count - 1].EndPoint.X = m_endLength;
                        collection[collection.Count - 1].EndPoint.Y = (double)lineCoordAtEnd.Z;
                        trimmingOccoured = true;
                    }
                }
                // After a cut, the station fields are rechained from m_Start. In the example the
                // elements get StartLength 100, 150, 250 and lengths 50, 100, 50, so the last one
                // ends at 300.
                if (trimmingOccoured)
                {
                    double lastLength = m_Start;
                    foreach (IVerticalElement element in collection)
                    {
                        element.StartLength = lastLength;
                        element.Length = element.EndPoint.X - element.StartPoint.X;
                        element.EndLength = lastLength + element.Length;
                        lastLength += element.Length;
                    }
                }
            }

            // Each end point is pointed back at its own clone so the points refer to the element
            // that now holds them.
            foreach (IVerticalElement element in collection)
            {
                element.StartPoint.VerticalSegment = element;
                element.EndPoint.VerticalSegment = element;
            }

            return collection;
        }

        /// <summary>
        /// Returns the horizontal span of a vertical profile, from the first element's start X to
        /// the last element's end X. It returns null when there is no profile and 0 when the
        /// profile is empty, so callers can tell "unset" from "empty".
        /// </summary>
        private double? MeasureProfile(List<IVerticalElement> collection)
        {
            if (collection == null)
            {
                return null;
            }
            if (collection.Count == 0)
            {
                return 0;
            }
            int count = collection.Count;
            return (collection[count - 1].EndPoint.X - collection[0].StartPoint.X);
        }

        
        /// <summary>
        /// Parses one tab-separated line of six or seven fields: station, grade-line offset, left
        /// offset, left slope, right offset and right slope, plus an optional station name. Parsing
        /// uses double.TryParse with the current culture. A field that fails to parse adds a
        /// warning and leaves that property unset, but the cross section is still returned. A line
        /// with any other field count gives a warning and null.
        /// </summary>
        private CrossSection ParseCrossSectionLine(string text, List<UserMessage> errors, List<UserMessage> warnings, int lineNumber)
        {
            string[] parts = text.Split('\t');
            if (parts.Length == 6 || parts.Length == 7) 
            {
                double sta = 0;
                double pglOfs = 0;
                double w1 = 0;
                double s1 = 0;
                double w2 = 0;
                double s2 = 0;

                CrossSection cs = new CrossSection();
                if (double.TryParse(parts[0], out sta))
                {
                    cs.Sta = sta;
                }
                else
                {
                    // The station warning carries the line number, because there is no station
                    // value to report yet; later warnings carry the station instead.
                    warnings.Add(new UserMessage(Texts.WA_UNABLE_TO_PARSE_CS_STA, new MessageParam(lineNumber, MessageParam.ParamType.String)));
                }
                if (double.TryParse(parts[1], out pglOfs))
                {
                    cs.PglOffset = pglOfs;
                }
                else
                {
                    warnings.Add(new UserMessage(Texts.WA_UNABLE_TO_PARSE_CS_PGL, new MessageParam(cs.Sta, MessageParam.ParamType.Station)));
                }
                if (double.TryParse(parts[2], out w1))
                {
                    cs.LeftOffset = w1;
                }
                else
                {
                    warnings.Add(new UserMessage(Texts.WA_UNABLE_TO_PARSE_CS_W1, new MessageParam(cs.Sta, MessageParam.ParamType.Station)));
                }
                if (double.TryParse(parts[3], out s1))
                {
                    cs.LeftSlope = s1;
                }
                else
                {
                    warnings.Add(new UserMessage(Texts.WA_UNABLE_TO_PARSE_CS_S1, new MessageParam(cs.Sta, MessageParam.ParamType.Station)));
                }
                if (double.TryParse(parts[4], out w2))
                {
                    cs.RightOffset = w2;
                }
                else
                {
                    warnings.Add(new UserMessage(Texts.WA_UNABLE_TO_PARSE_CS_W2, new MessageParam(cs.Sta, MessageParam.ParamType.Station)));
                }
                if (double.TryParse(parts[5], out s2))
                {
                    cs.RightSlope = s2;
                }
                else
                {
                    warnings.Add(new UserMessage(Texts.WA_UNABLE_TO_PARSE_CS_S2, new MessageParam(cs.Sta, MessageParam.ParamType.Station)));
                }
                if (parts.Length == 7)
                {
                    cs.StaName = parts[6];
                }
                else
                {
                    // Without a seventh field, the station's own numeric text is used as its name.
                    cs.StaName = cs.Sta.ToString();
                }
                return cs;
            }
            warnings.Add(new UserMessage(Texts.WA_UNABLE_TO_PARSE_CS, new MessageParam(lineNumber, MessageParam.ParamType.String)));
            return null;
        }

        /// <summary>
        /// Builds a TrimDescriptor that locates this stretch as the road's index in the project,
        /// the alignment's index in the road and the start and end stations. It needs
        /// ParentAlignment and its ParentRoad to be set.
        /// </summary>
        public TrimDescriptor GetTrimDescriptor()
        {
            double start = Start;
            double end = End;
            RoadDefinition road = ParentAlignment.ParentRoad;
            int roadIndex = ParentAlignment.ParentRoad.ParentProject.Roads.IndexOf(road);
            int alignmentIndex = road.Alignments.IndexOf(ParentAlignment);


            return new TrimDescriptor(roadIndex, alignmentIndex, start, end, this) { IsHorizontal = this.IsHorizontal };

        }
     
        /// <summary>
        /// Samples a vertical profile into points that carry only an elevation (X and Y zeroed),
        /// from the first start X to the last end X, plus a final point at the end. It returns null
        /// for a null or empty profile.
        /// </summary>
        public List<SpaceXYZ> GetProfilePoints(List<IVerticalElement> collection)
        {
            if (collection == null || collection.Count == 0)
            {
                return null;
            }

            List<SpaceXYZ> points = new List<SpaceXYZ>();
            double minStation = collection[0].StartPoint.X;
            double maxStation = collection[collection.Count - 1].EndPoint.X;
            // The step starts at Constants.DistanceStep and drops to the shortest element length,
            // so that no element is skipped between samples.
            double shortestSegment = Constants.DistanceStep;

            foreach (IVerticalElement element in collection)
            {
                if (element.Length < shortestSegment)
                {
                    shortestSegment = element.Length;
                }
            }

            // Example: with elements of length 2 and 5, and a DistanceStep larger than both, the
            // shortest is 2, scaled to 1.8; the loop then advances by 1.8 × 0.9 = 1.62 per sample.
            // The 0.1 floor keeps very short elements from producing huge point counts.
            shortestSegment = 0.9 * shortestSegment;
            if (shortestSegment < 0.1)
            {
                shortestSegment = 0.1;
            }

            while (minStation < maxStation)
            {
                SpaceXYZ vertPoint = GetPointAtLength(minStation, collection);
                if (vertPoint != null)
                {
                    vertPoint.X = 0;
                    vertPoint.Y = 0;
                    points.Add(vertPoint);
                }
                minStation += shortestSegment * 0.9;
            }

            // The end station is added separately, because the loop stops before reaching
            // maxStation.
            SpaceXYZ lastVertPoint = GetPointAtLength(maxStation, collection);
            if (lastVertPoint != null)
            {
                lastVertPoint.X = 0;
                lastVertPoint.Y = 0;
                points.Add(lastVertPoint);
            }
            return points;
        }

        /// <summary>
        /// Reads cross sections from a text file. The first line is skipped as a header and every
        /// later line is parsed with ParseCrossSectionLine. Problems with single lines go into
        /// warnings. Any exception while opening or reading adds one error and stops the import,
        /// but sections added before the failure stay in the collection.
        /// </summary>
        public void ImportCrossections(String filePath, List<UserMessage> errors, List<UserMessage> warnings)
        {
            try
            {
                FileInfo file = new FileInfo(filePath);
                using (StreamReader reader = file.OpenText())
                {
                    String line = null;
                    int lineNumber = 0;
                    while ((line = reader.ReadLine()) != null)
                    {
                        lineNumber++;    
                        if (lineNumber > 1)
                        {
                            CrossSection cs = ParseCrossSectionLine(line, errors, warnings, lineNumber);

                            if (cs != null)
                            {
                                // Stations must lie strictly between the stretch's start and end;
                                // a section exactly on either end is rejected with a not-match
                                // warning.
                                if (cs.Sta > m_Start && cs.Sta < m_endLength)
                                {
                                    // Duplicates are found by the collection's Contains, so what
                                    // counts as "already exists" depends on CrossSection equality.
                                    if (!m_crossSections.Contains(cs))
                                    {
                                        m_crossSections.Add(cs);
                                    }
                                    else
                                    {

                                        warnings.Add(new UserMessage(Texts.ER_CROSSECTION_ALREADY_EXISTS, new MessageParam(cs.Sta, MessageParam.ParamType.Station)));
                                    }
                                }
                                else
                                {
                                    warnings.Add(new UserMessage(Texts.WA_CROSSECTION_NOT_MATCH, new MessageParam(cs.Sta, MessageParam.ParamType.Station)));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
                errors.Add(new UserMessage(Texts.ER_UNABLE_TO_OPEN_CSFILE, new MessageParam(filePath)));
                return;
            }
        }

        /// <summary>
        /// Returns one named point per cross section, taken from the vertical profile when
        /// getVertical is true and otherwise from GetPointAtLength with a null profile. Stations
        /// where no point comes back are left out. Each name is the station rounded to
        /// Constants.DoubleRoundValue decimals.
        /// </summary>
        public List<SpaceXYZ> GetStationPoints(bool getVertical)
        {
            List<SpaceXYZ> points = new List<SpaceXYZ>();
            foreach (CrossSection cs in m_crossSections)
            {
                SpaceXYZ point = null;

                if (getVertical)
                {
                    point = GetPointAtLength(cs.Sta, m_verticalProfile);
                }
                else
                {
                    point = GetPointAtLength(cs.Sta, null);
                }
                if (point != null)
                {
                    point.Name = Math.Round(cs.Sta, Constants.DoubleRoundValue).ToString();
                    points.Add(point);
                }
            }
            return points;
        }

        /// <summary>
        /// Reclips the main vertical profile from the given parent group and profile only when both
        /// indices are set, then fits it to the stretch length if AdjustProfile flagged it earlier.
        /// The indices passed in are not stored in VerticalGroupIndex or VerticalProfileIndex.
        /// </summary>
        public void DefineVerticalProfile(int verticalProfileIndex, int verticalProfileAlignmentIndex)
        {
            if (verticalProfileIndex != -1 && verticalProfileAlignmentIndex != -1)
            {
                m_verticalProfile = SetVerticalProfile(verticalProfileIndex, verticalProfileAlignmentIndex, m_verticalProfile);
                if (m_alignmentOtherThanVerticalProfile)
                {
                    AdjustVerticalProfile();
                }
            }
        }

        /// <summary>
        /// Reclips the topology profile when at least one index is set. If only one is set,
        /// SetVerticalProfile returns an emptied list. The clip is then fitted to the stretch
        /// length if flagged earlier.
        /// </summary>
        public void DefineTopologyProfile(int topologyGroupIndex, int topologyProfileIndex)
        {
            if (topologyGroupIndex != -1 || topologyProfileIndex != -1)
            {
                m_topologyProfile = SetVerticalProfile(topologyGroupIndex, topologyProfileIndex, m_topologyProfile);
                if (m_alignmentOtherThanTopologyProfile)
                {
                    AdjustTopologyProfile();
                }
            }
        }

        public List<SpaceXYZ> GetMainAlignmentPoints()
        {
            // Uses the base overload over this stretch's station range, Start to Start + Length.
            return GetMainAlignmentPoints(Start, Length + Start);
        }

        /// <summary>
        /// Redefines the main vertical profile from the indices and then samples it, so each call
        /// replaces m_verticalProfile.
        /// </summary>
        public List<SpaceXYZ> GetMainProfilePoints(int verticalProfileIndex, int verticalAlignmentIntex)
        {
            DefineVerticalProfile(verticalProfileIndex, verticalAlignmentIntex);
            return GetProfilePoints(m_verticalProfile);
        }

        /// <summary>
        /// Returns clones of the cross sections whose stations lie in start..end, both ends
        /// included, so the caller can edit them without touching this stretch.
        /// </summary>
        public override CrossSectionCollection GetCrossectionFromRange(double start, double end)
        {
            CrossSectionCollection collection = new CrossSectionCollection();

            foreach (CrossSection cs in m_crossSections)
            {
                if (cs.Sta >= start && cs.Sta <= end)
                {
                    collection.Add(cs.Clone());
                }
            }
            return collection;
        }

        /// <summary>
        /// Same as GetMainProfilePoints, but for the topology profile.
        /// </summary>
        public List<SpaceXYZ> GetTopologyProfilePoints(int topologyGroupIndex, int topologyProfileIndex)
        {
            DefineTopologyProfile(topologyGroupIndex, topologyProfileIndex);
            return GetProfilePoints(m_topologyProfile);
        }

        public double? MeasureVerticalProfile()
        {
            return MeasureProfile(m_verticalProfile);
        }

        public double? MeasureTopologyProfile()
        {
            return MeasureProfile(m_topologyProfile);
        }

        /// <summary>
        /// Returns the main profile elevation minus the topology elevation at the given station. It
        /// returns null when a profile list is missing, when either profile gives no point there,
        /// or when either point lacks a Z value.
        /// </summary>
        public double? MeasureVerticalHeight(double length)
        {
            if (m_horizontalProfile == null || m_topologyProfile == null)
                return null;
            SpaceXYZ mp = GetPointAtLength(length, m_verticalProfile);
            SpaceXYZ tp = GetPointAtLength(length, m_topologyProfile);

            if (mp == null || tp == null)
                return null;
            
            double? a, b;
            a = mp.Z;
            b = tp.Z;
            if (a.HasValue & b.HasValue)
                return a.GetValueOrDefault() - b.GetValueOrDefault();

            return null;
        }

        /// <summary>
        /// Fits both vertical profiles to the current horizontal Length. A profile that does not
        /// exist yet is flagged instead, so the next Define call fits it. Cross sections are then
        /// re-ranged to Start..End. Used after the horizontal elements change.
        /// </summary>
        public void AdjustProfile()
        {
            if (m_verticalProfile == null)
            {
                AlignmentOtherThanVerticalProfile = true;
            }
            else
            {
                AdjustVerticalProfile();
            }
            if (m_topologyProfile == null)
            {
                AlignmentOtherThanTopologyProfile = true;
            }
            else
            {
                AdjustTopologyProfile();
            }
            AdjustCrossections();
            Modified = true;
        }

        /// <summary>
        /// Extends the main vertical profile when it is shorter than Length, or trims it when it is
        /// longer. It returns early, without setting Modified, when the two already match within
        /// tolerance. With no profile at all it only sets Modified.
        /// </summary>
        private void AdjustVerticalProfile()
        {
            double? verticalLength = MeasureVerticalProfile();
            if (verticalLength.HasValue)
            {
                double vertProfileLength = (double)verticalLength;
                if (Math.Abs(vertProfileLength - Length) < Constants.DeltaInDoubleComparsion)
                {
                    return;
                }
                if (vertProfileLength < Length)
                {
                    ExtendVerticalProfile(Length, this.VerticalProfile);
                }
                else
                {
                    TrimVerticalProfile(Length, this.VerticalProfile);
                }
            }
            Modified = true;
        }

        /// <summary>
        /// Fits the topology profile to Length in the same way, but only when both topology indices
        /// are set; it never sets Modified itself.
        /// </summary>
        public void AdjustTopologyProfile()
        {
            if (TopologyGroupIndex != -1 && TopologyProfileIndex != -1)
            {
                double? topologyLength = MeasureTopologyProfile();

                if (topologyLength.HasValue)
                {
                    double topologyProfileLength = (double)topologyLength;
                    if (Math.Abs(topologyProfileLength - Length) < Constants.DeltaInDoubleComparsion)
                    {
                        return;
                    }
                    if (topologyProfileLength < Length)
                    {
                        ExtendVerticalProfile(Length, TopologyProfile);
                        return;
                    }
                    TrimVerticalProfile(Length, TopologyProfile);
                }
            }
        }

        public void AdjustHorizontalProfile()
        {
            AdjustHorizontalProfile(false);
        }

        /// <summary>
        /// Makes the horizontal elements follow the vertical profile's span, and throws when no
        /// vertical profile has been set. With force, the length check is skipped, and equal
        /// lengths fall into the extend branch. A longer horizontal profile is cut at the first
        /// vertical element's StartLength and then rechecked without force, because a start cut
        /// does not trim the far end. Cross sections are re-ranged afterwards.
        /// </summary>
        public void AdjustHorizontalProfile(bool force)
        {
            if (m_verticalProfile == null)
                throw new Exception("vertical profle not set");
            double? verticalLength = null;
            verticalLength = null;
            if (m_verticalProfile != null)
            {
                verticalLength = MeasureProfile(m_verticalProfile);
            }

            if (verticalLength.HasValue)
            {
                double vertProfileLength = (double)verticalLength;
                double horProfileLength = this.Length;

                if (!force && Math.Abs(horProfileLength - vertProfileLength) < Constants.DeltaInDoubleComparsion)
                {
                    return;
                }

                if (horProfileLength <= vertProfileLength)
                {
                    ExtendAlignmentProfile(vertProfileLength);
                }
                else
                {
                    double firstElementStart = 0;
                    if (m_verticalProfile.Count > 0)
                    {
                        firstElementStart = m_verticalProfile[0].StartLength;
                    }
                    TrimAlignmentProfile(vertProfileLength, firstElementStart);
                    AdjustHorizontalProfile();
                }
            }
            AdjustCrossections();
        }

        /// <summary>
        /// Lengthens the last horizontal element so the profile spans targetLength from its first
        /// element's start. Example: if the profile starts at 100 and the last element starts at
        /// 250, a target of 300 gives an extension of 300 − 150 = 150, and End becomes 250 + 150 =
        /// 400. An empty profile is left unchanged.
        /// </summary>
        private void ExtendAlignmentProfile(double targetLength)
        {
            int numberOfElements = HorizontalProfile.Count;
            if (numberOfElements == 0)
            {
                return;
            }

            IHorizontalElement element = HorizontalProfile[numberOfElements - 1];
            double startLength = element.StartLength;
            double length = element.Length;

            double extensionLength = targetLength - (startLength - HorizontalProfile[0].StartLength);
            if (element is Curves.Horizontal.HorizontalArc)
            {
                Curves.Horizontal.HorizontalArc arc = element as Curves.Horizontal.HorizontalArc;
                double arcRadius = GeomUtility.GetLength(arc.StartPoint, arc.Center);
                double arcCircuference = 2 * Math.PI * arcRadius;
                // An arc cannot grow beyond its full circle. In that case the arc is extended to
                // 97% of its circumference, and a straight line covering the remaining length is
                // appended after it.
                if (extensionLength > arcCircuference)
                {
                    // first create maximum arc lenght
                    double extenedArcLenght = arcCircuference - (arcCircuference * 0.03);
                    ((IModifyable)element).Extend(extenedArcLenght, true);
                    // then create tangent line from last point of arc
                    SpaceXYZ centerPoint = element.GetCenterCoordinates(element.Length);
                    SpaceXYZ direction = GeomUtility.SubXYZ(element.StartPoint, centerPoint);
                    SpaceXYZ newLinePoint = GeomUtility.MovePoint(centerPoint, direction, extensionLength - extenedArcLenght);
                    Curves.Horizontal.HorizontalLine line = new Curves.Horizontal.HorizontalLine(centerPoint, newLinePoint, element.EndLength);
                    centerPoint.HorizontalSegment = line;
                    newLinePoint.HorizontalSegment = line;
                    HorizontalProfile.Add(line);
                }
                else
                {
                    ((Curves.Common.IModifyable)element).Extend(extensionLength, true);
                }
            }
            else 
            {
                ((Curves.Common.IModifyable)element).Extend(extensionLength, true);
            }

            // Length and End are set from the target rather than re-measured from the extended
            // elements.
            this.Length = targetLength;
            this.End = startLength + extensionLength;
        }


        /// <summary>
        /// Shortens the horizontal profile in one of two modes. If newStartStation differs from the
        /// profile start, the leading elements are dropped, the element holding that station is cut
        /// from the front, Start, Length and End are reset, and the method returns without touching
        /// the far end. Otherwise the element where the running length reaches targetLength is cut
        /// and everything after it is removed.
        /// </summary>
        private void TrimAlignmentProfile(double targetLength, double newStartStation)
        {
            //find where the start station lies in the horizontal profile
            Curves.Horizontal.IHorizontalElement startElement = null;
            double profileStartStation = HorizontalProfile[0].StartLength;
            double cumulativeLength = HorizontalProfile[0].StartLength;


            //first trim the profile if the new start statio is not
            //the same as the start station of profile
            if (Math.Abs(newStartStation - HorizontalProfile[0].StartLength) > Constants.DeltaInDoubleComparsion)
            {
                int trimmingPoint = 0;

                // The running sum begins at the first element's StartLength, so each value is the
                // station where element i ends; the first element ending at or past
                // newStartStation is the one to cut.
                for (int i = 0; i < HorizontalProfile.Count; i++)
                {
                    startElement = HorizontalProfile[i];
                    cumulativeLength += startElement.Length;

                    if (newStartStation < cumulativeLength ||
                        Math.Abs(newStartStation - cumulativeLength) < Constants.DeltaInDoubleComparsion)
                    {
                        trimmingPoint = i;
                        break;
                    }
                }

                // If no element reaches newStartStation, trimmingPoint stays 0, nothing is
                // removed, and the last element visited is the one trimmed.
                if (trimmingPoint > 0)
                {
                    HorizontalProfile.RemoveRange(0, trimmingPoint);
                }
                ((Curves.Common.IModifyable)startElement).Trim(startElement.EndLength - newStartStation, false);
                this.Start = startElement.StartLength;
                this.Length = targetLength;
                this.End = startElement.StartLength + this.Length;
                return;
            }

            //now create target length from the current profile
            int trimmingPoint2 = 0;
            int count = HorizontalProfile.Count;
            startElement = null;
            profileStartStation = HorizontalProfile[0].StartLength;

            // The running end stations are compared with targetLength itself. Example: for a
            // profile starting at 100 with elements 100–250 and 250–500 and a target of 300, the
            // sums 250 and 500 select the second element.
            for (int i = 0; i < HorizontalProfile.Count; i++)
            {
                startElement = HorizontalProfile[i];
                profileStartStation += startElement.Length;
                if (profileStartStation > targetLength || Math.Abs(profileStartStation - targetLength) < Constants.DeltaInDoubleComparsion)
                {
                    trimmingPoint2 = i;
                    break;
                }
            }


            double elementStartLength = startElement.StartLength;
            double elementLength = startElement.Length;
            // In that example the kept part of the second element is 300 − 250 + 100 = 150, so it
            // ends at station 400, exactly 300 after the start.
            double elementEnd = targetLength - startElement.StartLength;
            elementEnd += newStartStation;

            ((Curves.Common.IModifyable)startElement).Trim(elementEnd, true);

            int unitsToRemove = trimmingPoint2 + 1;
            // Every element after the one that was cut is removed.
            HorizontalProfile.RemoveRange(unitsToRemove, count - unitsToRemove);
            this.Length = targetLength;
            this.End = elementStartLength + targetLength;
        }

        /// <summary>
        /// Extends a vertical profile so it spans targetLength from its first start X, by
        /// lengthening its last element by targetLength minus that element's start offset. An empty
        /// profile instead gets one flat VerticalLine at Y 500, running from the horizontal
        /// profile's first start station to its last end station; if there are no horizontal
        /// elements, nothing is added.
        /// </summary>
        private void ExtendVerticalProfile(double targetLength, List<IVerticalElement> collection)
        {
            int numberOfElements = collection.Count;
            if (numberOfElements != 0)
            {
                IVerticalElement lastVerticalElement = collection[numberOfElements - 1];
                double extensionLenght = targetLength - (lastVerticalElement.StartPoint.X - collection[0].StartPoint.X);
                ((Curves.Common.IModifyable)lastVerticalElement).Extend(extensionLenght, true);
                return;
            }
            if (HorizontalProfile.Count > 0)
            {
                SpaceXYZ lusaJoint = new SpaceXYZ();
                SpaceXYZ endLusaJoint = new SpaceXYZ();
                lusaJoint.X = HorizontalProfile[0].StartLength;
                endLusaJoint.X = HorizontalProfile[HorizontalProfile.Count - 1].EndLength;
                lusaJoint.Y = 500;
                endLusaJoint.Y = 500;
                VerticalLine line = new VerticalLine(lusaJoint, endLusaJoint, this.Start);

                lusaJoint.VerticalSegment = line;
                endLusaJoint.VerticalSegment = line;
                line.Length = endLusaJoint.X - lusaJoint.X;
                collection.Add(line);
            }
        }

        /// <summary>
        /// Cuts a vertical profile at targetLength from its first start X. The first element whose
        /// end offset reaches the target, within tolerance, is trimmed, and every later element is
        /// removed. The Adjust methods call this only when the profile is longer than the target,
        /// so such an element exists.
        /// </summary>
        private void TrimVerticalProfile(double targetLength, List<IVerticalElement> collection)
        {
            int trimmingPoint = 0;
            int numberOfElements = collection.Count;
            IVerticalElement lastElement = null;
            for (int i = 0; i < collection.Count; i++)
            {
                lastElement = collection[i];
                if (lastElement.EndPoint.X - collection[0].StartPoint.X > targetLength ||
                    Math.Abs((lastElement.EndPoint.X - collection[0].StartPoint.X) - targetLength) < Constants.DeltaInDoubleComparsion)
                {
                    trimmingPoint = i;
                    double extensionLenght = targetLength - (lastElement.StartPoint.X - collection[0].StartPoint.X);
                    ((Curves.Common.IModifyable)lastElement).Trim(extensionLenght, true);
                    break;
                }
            }
            int unitsToRemove = trimmingPoint + 1;
            collection.RemoveRange(unitsToRemove, numberOfElements - unitsToRemove);
        }

        /// <summary>
        /// Returns the cross sections marked as modified or added, as the same instances rather
        /// than copies.
        /// </summary>
        public List<CrossSection> GetUserCrossections()
        {
            List<CrossSection> users = new List<CrossSection>();
            foreach (CrossSection crossSection in CrossSections)
            {
                if (crossSection.Type == CrossSection.CSType.modified ||
                         crossSection.Type == CrossSection.CSType.added)
                {
                    users.Add(crossSection);
                }
            }
            return users;
        }

        /// <summary>
        /// Merges cross sections that fall within Start..End, both ends included; those outside are
        /// ignored without a message. A section already present, by collection equality, gets only
        /// its type, widths and slopes overwritten. Any other section is added as the instance
        /// passed in.
        /// </summary>
        public void InsertCrossections(List<CrossSection> crossections)
        {
            foreach (CrossSection crossection in crossections)
            {
                if (crossection.Sta >= this.Start && crossection.Sta <= this.End)
                {
                    if (this.CrossSections.Contains(crossection))
                    {
                        int index = this.CrossSections.IndexOf(crossection);
                        CrossSection toUpdate = this.CrossSections[index];
                        toUpdate.Type = crossection.Type;
                        toUpdate.RightWidth = crossection.RightWidth;
                        toUpdate.LeftWidth = crossection.LeftWidth;
                        toUpdate.LeftSlope = crossection.LeftSlope;
                        toUpdate.RightSlope = crossection.RightSlope;
                    }
                    else
                    {
                        this.CrossSections.Add(crossection);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a horizontal line that continues from the last element's end point, in the
        /// direction from that element's start to its end, with the last element's length passed as
        /// the distance. End and Length grow, and then AdjustProfile refits both vertical profiles
        /// and the cross sections. Needs at least one horizontal element.
        /// </summary>
        public void AddHorizontalElement()
        {
            //take last element and move it to create line, 
            IHorizontalElement lastElement = HorizontalProfile[HorizontalProfile.Count - 1];
            SpaceXYZ startPoint = lastElement.EndPoint.Clone();
            double length = lastElement.EndLength;
            SpaceXYZ direction = GeomUtility.SubXYZ(lastElement.EndPoint, lastElement.StartPoint);
            SpaceXYZ endPoint = GeomUtility.MovePoint(startPoint, direction, lastElement.Length);
            Curves.Horizontal.HorizontalLine line = new Curves.Horizontal.HorizontalLine(startPoint, endPoint, length);
            line.StartPoint.HorizontalSegment = line;
            line.EndPoint.HorizontalSegment = line;
            HorizontalProfile.Add(line);
            this.End += line.Length;
            this.Length += (GeomUtility.GetLength(endPoint, startPoint));
            this.AdjustProfile();
            this.Modified = true;

        }
        /// <summary>
        /// Removes the last horizontal element and shrinks End and Length by its length, then
        /// refits the profiles. The last remaining element is never removed.
        /// </summary>
        public void DeleteHorizontalElement()
        {
            if (HorizontalProfile.Count > 1)
            {
                this.End -= HorizontalProfile[HorizontalProfile.Count - 1].Length;
                this.Length -= HorizontalProfile[HorizontalProfile.Count - 1].Length;
                HorizontalProfile.RemoveAt(HorizontalProfile.Count - 1);
                this.AdjustProfile();
                this.Modified = true;
            }
        }

        /// <summary>
        /// Appends a vertical line that repeats the last element's chord from its end point, over
        /// the same horizontal span. The horizontal profile is then fitted to the longer vertical
        /// profile, and the topology profile to the new Length. Needs a non-empty vertical profile.
        /// </summary>
        public void AddVerticalElement()
        {
            //take last element and move it to create line, 
            IVerticalElement lastElement = this.VerticalProfile[this.VerticalProfile.Count - 1];
            SpaceXYZ startPoint = lastElement.EndPoint.Clone();
            double length = lastElement.EndLength;
            SpaceXYZ direction = GeomUtility.SubXYZ(lastElement.EndPoint, lastElement.StartPoint);
            SpaceXYZ endPoint = GeomUtility.MovePoint(startPoint, direction, GeomUtility.GetLength(lastElement.EndPoint, lastElement.StartPoint));
            VerticalLine line = new VerticalLine(startPoint, endPoint, (lastElement.EndPoint.X - lastElement.StartPoint.X), length);
            line.StartPoint.VerticalSegment = line;
            line.EndPoint.VerticalSegment = line;
            this.VerticalProfile.Add(line);
            this.AdjustHorizontalProfile();
            this.AdjustTopologyProfile();
            this.Modified = true;

        }
        /// <summary>
        /// Removes the last vertical element, always keeping at least one, and refits the
        /// horizontal and topology profiles to the shorter span.
        /// </summary>
        public void DeleteVerticalElement()
        {
            if (this.VerticalProfile.Count > 1)
            {
                this.VerticalProfile.RemoveAt(this.VerticalProfile.Count - 1);
                this.AdjustHorizontalProfile();
                this.AdjustTopologyProfile();
                this.Modified = true;
            }
        }

        /// <summary>
        /// Keeps the cross sections matching Start..End. If the last section in list order is not
        /// at End, a clone of it is placed at End. Then every section lying beyond End or before
        /// Start by more than the tolerance is removed. Example: for Start 100, End 400 and
        /// sections at 250 and 450, a copy of the 450 section is added at 400, and the 450 section
        /// is removed.
        /// </summary>
        private void AdjustCrossections()
        {
            int cnt = CrossSections.Count;
            CrossSection cstolast = null;
            // adding last cs if not same as end station
            if (cnt > 0)
            {
                CrossSection lastcs = CrossSections[cnt - 1];
                if (Math.Abs(lastcs.Sta - End) > Constants.DeltaInDoubleComparsion)
                {
                    cstolast = lastcs.Clone();
                    cstolast.Sta = End;
                    cstolast.StaName = cstolast.Sta.ToString();
                    CrossSections.Add(cstolast);
                }
            }
            // cross sections which are not in range removed
            List<CrossSection> csToRemove = new List<CrossSection>();
            foreach (CrossSection cs in m_crossSections)
            {
                if ((cs.Sta > End && Math.Abs(cs.Sta - End) > Constants.DeltaInDoubleComparsion) || (cs.Sta < Start && Math.Abs(cs.Sta - Start) > Constants.DeltaInDoubleComparsion))
                {
                    csToRemove.Add(cs);
                }
            }
            foreach (CrossSection cs in csToRemove)
            {
                m_crossSections.Remove(cs);
            }
        }

        /// <summary>
        /// Applies the same transformation to the horizontal elements through the base class, then
        /// to every element of the vertical and topology profiles and every cross section, skipping
        /// any collection that is null.
        /// </summary>
        public override void Transform(GeometryTransformations transformation)
        {
            base.Transform(transformation);
            if (this.VerticalProfile != null)
            {

                foreach (Curves.Vertical.IVerticalElement vle in this.VerticalProfile)
                {
                    vle.Transform(transformation);
                }
            }
            if (this.TopologyProfile != null)
            {
                foreach (Curves.Vertical.IVerticalElement vle in this.TopologyProfile)
                {
                    vle.Transform(transformation);
                }
            }

            if (this.CrossSections != null)
            {
                foreach (CrossSection vle in this.CrossSections)
                {
                    vle.Transform(transformation);
                }
            }

        }
    }
}
