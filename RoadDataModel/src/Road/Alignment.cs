/*
 * Models one road alignment: its horizontal elements, vertical profile groups, cross-sections, a
 * default station selection and a global offset, with custom serialization layered on
 * BaseAlignment. TrimAlignment is the main consumer of this state. It clones the cross-sections
 * and horizontal elements inside a station range into an AlignmentPart, adds start and end
 * cross-sections, and picks vertical and topology profiles by matching their names against
 * semicolon-separated key lists through the FindProfile overloads. The default selection is
 * written through setters and read back only through GetDefaultStart and GetDefaultEnd, which fall
 * back to the alignment's own range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Serialization;

namespace RoadDataModel.Road
{
    [Serializable]
    public class Alignment : BaseAlignment, ISerializable
    {
        /// <summary>
        /// Each field tagged with SerializedName is stored under that key when the Alignment part
        /// of the object is written or read by SerializationHelper.
        /// </summary>
        [SerializedName("m_Name")]
        string m_Name = null;
        [SerializedName("m_Description")]
        string m_Description = null;

        /// <summary>
        /// Parent Road object.
        /// </summary>
        [SerializedName("parentRoad")]
        RoadDefinition parentRoad;

        /// <summary>
        /// The collection VerticalProfile elements.
        /// </summary>
        [SerializedName("m_VerticalProfile")]
        List<VerticalProfile> m_VerticalProfile;

        /// <summary>
        /// The collection of CrossSection elements. 
        /// </summary>
        [SerializedName("m_VerticalProjectionPure")]
        CrossSectionCollection m_VerticalProjectionPure;

        /// <summary>
        /// Null means no selection stored; readers go through GetDefaultStart and GetDefaultEnd,
        /// which also reject values outside the alignment's station range.
        /// </summary>
        [SerializedName("m_DefaultSelectionStart")]
        double? m_DefaultSelectionStart;
        [SerializedName("m_DefaultSelectionEnd")]
        double? m_DefaultSelectionEnd;
        [SerializedName("m_globalOffsetVector")]
        SpaceXYZ m_globalOffsetVector;

        #region constractors
        /// <summary>
        /// Deserialization constructor: the base part is restored first, then the fields declared
        /// in Alignment are filled by the helper for typeof(Alignment).
        /// </summary>
        public Alignment(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(Alignment), info, context);
        }
        /// <summary>
        /// Mirrors the deserialization constructor: base data is written before this class's own
        /// tagged fields.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(Alignment), info, context);
        }
        #endregion


        /// <summary>
        /// Property that sets default selection START value for the current cross - section
        /// </summary>
        public double? DefaultSelectionStart
        {
            // Write-only; the stored value is read back through GetDefaultStart, which ignores it
            // when it lies outside Start..Start+Length.
            set
            {
                this.m_DefaultSelectionStart = value;
            }
        }

        /// <summary>
        /// Property that sets default selection END value for the current cross - section
        /// </summary>
        public double? DefaultSelectionEnd
        {
            set
            {
                this.m_DefaultSelectionEnd = value;
            }
        }
        public string Name
        {
            get
            {
                return m_Name;
            }

            set
            {
                m_Name = value;
            }
        }

        public string Description
        {
            get
            {
                return m_Description;
            }

            set
            {
                m_Description = value;
            }
        }

        /// <summary>
        /// Exposes the horizontal element list held in the base class field, so setting it replaces
        /// the list the base class works with.
        /// </summary>
        public List<IHorizontalElement> HorizontalProjection
        {
            get
            {
                return this.m_horizontalProfile;
            }
            set
            {
                this.m_horizontalProfile = value;
            }
        }

        /// <summary>
        /// The vertical profile collection.
        /// </summary>
        public List<VerticalProfile> VerticalProfile
        {
            get
            {
                return this.m_VerticalProfile;
            }
            set
            {
                this.m_VerticalProfile = value;
            }
        }


        /// <summary>
        /// Vertical projection collection of cross section objects. 
        /// <para>This is very important part of the main model. It represents vertical projection 
        ///  of the alignment. Cross - section properties are describing geometrical properties of the road.
        /// </para>
        /// </summary>
        public CrossSectionCollection PureCrossSectionsList
        {
            get
            {
                return this.m_VerticalProjectionPure;
            }
            set
            {
                this.m_VerticalProjectionPure = value;
            }
        }


        /// <summary>
        /// Parent road object
        /// </summary>
        public RoadDefinition ParentRoad
        {
            get
            {
                return this.parentRoad;
            }
            set
            {
                this.parentRoad = value;
            }
        }

        public SpaceXYZ GlobalOffsetVector
        {
            get
            {
                return m_globalOffsetVector;
            }
            set
            {
                m_globalOffsetVector = value;
            }
        }



        #region public methods

        /// <returns>Returns list of all points of horizontal projections of the alignement</returns>
        public List<SpaceXYZ> GetMainAlignmentPoints()
        {
            // Passes the full station range, from Start to Start + Length, to the range overload.
            return GetMainAlignmentPoints(this.Start, this.Start + this.Length);
        }

        /// <summary>
        /// Builds an independent AlignmentPart for stations startLength..endLength: cross-sections
        /// and horizontal elements are cloned, and profile indices are chosen on the copy. Example:
        /// trimming 100..300 keeps cross-sections at 100, 150 and 300 (bounds inclusive), then adds
        /// start and end cross-sections at 100 and 300 unless equal ones are already present.
        /// </summary>
        public AlignmentPart TrimAlignment(double startLength, double endLength)
        {
            AlignmentPart trimmed = new AlignmentPart(startLength, endLength);
            trimmed.ObjectGuid = this.ObjectGuid;

            // Only cross-sections whose station lies inside the inclusive range are copied.
            foreach (CrossSection cs in this.m_VerticalProjectionPure)
            {
                if (cs.Sta >= startLength && cs.Sta <= endLength)
                {
                    cs.MemberOf = trimmed;
                    trimmed.CrossSections.Add(cs.Clone());
                }
            }
            
            // The synthetic start cross-section takes its station as its name; it is added only if
            // the collection does not already contain an equal one, as judged by CrossSection's
            // equality.
            CrossSection startCs = new CrossSection();
            startCs.Sta = startLength;
            startCs.StaName = startLength.ToString();
            startCs.Type = CrossSection.CSType.bridgeStart;
            startCs.MemberOf = trimmed;


            CrossSection endCs = new CrossSection();
            endCs.Sta = endLength;
            endCs.StaName = endLength.ToString();
            endCs.Type = CrossSection.CSType.bridgeEnd;
            endCs.MemberOf = trimmed;

            if (!trimmed.CrossSections.Contains(startCs))
            {
                // Width and slopes are derived from the cross-sections already collected, so this
                // runs before the new section is added.
                startCs.SetAppropriateWidthAndSlopes(trimmed.CrossSections);
                trimmed.CrossSections.Add(startCs);
            }

            if (!trimmed.CrossSections.Contains(endCs))
            {
                endCs.SetAppropriateWidthAndSlopes(trimmed.CrossSections);
                trimmed.CrossSections.Add(endCs);
            }
            
            // Horizontal geometry is trimmed separately and clipped to the same range.
            trimmed.HorizontalProfile = TrimHorizontalLines(startLength, endLength);

            trimmed.ParentAlignment = this;
            trimmed.Name = this.Name;
            trimmed.Start = startLength;
            trimmed.Length = endLength - startLength;

            //Definiši vertikalni profil. Izaberi po imenu profil koji sadrži samo putnu traku
            if (VerticalProfile.Count > 0 && VerticalProfile[0].ProfileAlignments.Count > 0)
            {
                bool roadContaiins = false;
                for (int j = 0; j < VerticalProfile[0].ProfileAlignments.Count; j++)
                {
                    ProfAlign pa = VerticalProfile[0].ProfileAlignments[j];
                    if (pa.VerticalProjection.Count > 0 && FindProfile(Texts.TEMPLATE_ROAD_VERICAL_PROFILE, Texts.TEMPLATE_TERRAIN_VERICAL_PROFILE, pa.Name))
                    {
                        roadContaiins = true;
                        trimmed.DefineVerticalProfile(0, j);
                        trimmed.VerticalGroupIndex = 0;
                        trimmed.VerticalProfileIndex = j;
                    }
                }

                if (!roadContaiins)
                {
                    // Second pass: any non-empty profile whose name contains none of the terrain
                    // keys; index 0 is the final fallback.
                    for (int j = 0; j < VerticalProfile[0].ProfileAlignments.Count; j++)
                    {
                        ProfAlign pa = VerticalProfile[0].ProfileAlignments[j];
                        if (pa.VerticalProjection.Count > 0 && FindProfile(Texts.TEMPLATE_TERRAIN_VERICAL_PROFILE, pa.Name, true))
                        {
                            roadContaiins = true;
                            trimmed.DefineVerticalProfile(0, j);
                            trimmed.VerticalGroupIndex = 0;
                            trimmed.VerticalProfileIndex = j;
                        }
                    }

                    if (!roadContaiins)
                    {
                        trimmed.DefineVerticalProfile(0, 0);
                        trimmed.VerticalGroupIndex = 0; trimmed.VerticalProfileIndex = 0;
                    }
                }
            }


            //Definiši topološki profil. Izaberi po imenu profil koji ne sadrži samo putnu traku (i koji nije izabran kao vertikalni profil)
            if (VerticalProfile.Count > 0 && VerticalProfile[0].ProfileAlignments.Count > 1)
            {
                bool roadContaiins = false;
                for (int j = 0; j < VerticalProfile[0].ProfileAlignments.Count; j++)
                {
                    ProfAlign pa = VerticalProfile[0].ProfileAlignments[j];
                    if (pa.VerticalProjection.Count > 0 && FindProfile(Texts.TEMPLATE_TERRAIN_VERICAL_PROFILE, pa.Name) && j != trimmed.VerticalProfileIndex)
                    {
                        roadContaiins = true;
                        trimmed.DefineTopologyProfile(0, j);
                        trimmed.TopologyGroupIndex = 0;
                        trimmed.TopologyProfileIndex = j;
                    }
                }

                if (!roadContaiins)
                {
                    if (trimmed.VerticalProfileIndex!=1)
                    {
                        trimmed.DefineTopologyProfile(0, 1);
                        trimmed.TopologyGroupIndex = 0; trimmed.TopologyProfileIndex = 1;

                    }
                    else
                    {
                        trimmed.DefineTopologyProfile(0, 0);
                        trimmed.TopologyGroupIndex = 0; trimmed.TopologyProfileIndex = 0;
                    }
                    
                }
            }
            else
            {
                // Reached also when there are no vertical profile groups; -1 marks that no
                // topology profile was defined.
                trimmed.TopologyGroupIndex = 0; trimmed.TopologyProfileIndex = -1;
            }

            // The profile and horizontal adjustments on the trimmed part run only for projects
            // whose source is None.
            if (ParentRoad.ParentProject.Source == LandXMLProject.Sources.None)
            {
                trimmed.AdjustProfile();
                trimmed.AdjustHorizontalProfile(true);
            }

            // The start and end cross-sections were appended last, so sorting restores station
            // order.
            trimmed.CrossSections.SortCrossSectionsBySTA();

            return trimmed;
        }


        /// <returns>Returns the alignment name</returns>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Returns true when the selection was cut down to 2000 units from Start and a warning was
        /// added. Example: Start 0, Length 5000, no stored selection gives 5000 - 0 &gt; 2000, so
        /// the selection becomes 0..2000. Otherwise, only the ends not yet set are filled with the
        /// full range, and the result is false.
        /// </summary>
        public bool SetAppropriateDefaultStartEndStations(List<UserMessage> warnings)
        {
            bool output = false;
            if (GetDefaultEnd() - GetDefaultStart() > 2000)
            { 
                warnings.Add(
                    new UserMessage(Texts.WA_SELECTED_FRAGMENT_TRIMMED,
                    new MessageParam(ParentRoad.Name, MessageParam.ParamType.String),
                    new MessageParam(Name, MessageParam.ParamType.String),
                    new MessageParam(2000d, MessageParam.ParamType.Station)));
                DefaultSelectionStart = Start;
                DefaultSelectionEnd = Start + 2000;
                output = true;
            }
            else
            {
                if (!m_DefaultSelectionStart.HasValue)
                {
                    DefaultSelectionStart = Start;
                }
                if (!m_DefaultSelectionEnd.HasValue)
                {
                    DefaultSelectionEnd = Start + Length;
                }
                output = false;
            }
            return output;

        }

        /// <summary>
        /// Returns the stored start only when it is set and lies within Start..Start+Length,
        /// otherwise Start. Example: Start 100, Length 500, stored 700 gives 100.
        /// </summary>
        public double GetDefaultStart()
        {
            double res = this.Start;
            if (m_DefaultSelectionStart != null && m_DefaultSelectionStart >= this.Start && m_DefaultSelectionStart <= this.Start + Length)
            {
                res = (double)m_DefaultSelectionStart;
            }

            return res;
        }

        /// <summary>
        /// Same rule as GetDefaultStart, with Start + Length as the fallback.
        /// </summary>
        public double GetDefaultEnd()
        {
            double res = this.Start + this.Length;
            if (m_DefaultSelectionEnd != null && m_DefaultSelectionEnd >= this.Start && m_DefaultSelectionEnd <= this.Start + Length)
            {
                res = (double)m_DefaultSelectionEnd;
            }
            return res;
        }
        #endregion

        #region privateMethods

        /// <summary>
        /// True when the name contains at least one key from contains and none from except; both
        /// are semicolon-separated lists, compared case-insensitively as substrings.
        /// </summary>
        private bool FindProfile(string contains, string except, string name)
        {
            if (FindProfile(contains, name))
            {
                string[] exceps = except.Split(';');
                for (int i = 0; i < exceps.Length; i++)
                {
                    if (name.ToLower().Contains(exceps[i].ToLower()))
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        private bool FindProfile(string listOfKeys, string name)
        {
            return FindProfile(listOfKeys, name, false);
        }

        /// <summary>
        /// With exclude set, the result is true only when no key occurs in the name; without it,
        /// true as soon as any key occurs.
        /// </summary>
        private bool FindProfile(string listOfKeys, string name, bool exclude)
        {
            string[] keys = listOfKeys.Split(';');
            if (exclude)
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    if (name.ToLower().Contains(keys[i].ToLower()))
                    {
                        return false;
                    }
                }

                return true;
            }
            else
            {
                for (int i = 0; i < keys.Length; i++)
                {
                    if (name.ToLower().Contains(keys[i].ToLower()))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Collects clones, in source order, of each element that contains startLength, lies wholly
        /// inside the range, or contains endLength. Touching bounds count, so an element ending
        /// exactly at startLength is included.
        /// </summary>
        private List<IHorizontalElement> TrimHorizontalLines(double startLength, double endLength)
        {
            List<IHorizontalElement> res = new List<IHorizontalElement>();

            foreach (IHorizontalElement hEl in this.HorizontalProjection)
            {
                if (startLength >= hEl.StartLength && hEl.EndLength >= startLength)
                {
                    IHorizontalElement newH = (IHorizontalElement)hEl.Clone();
                    res.Add(newH);
                }
                else if (startLength <= hEl.StartLength && endLength >= hEl.EndLength)
                {
                    IHorizontalElement newH = (IHorizontalElement)hEl.Clone();
                    res.Add(newH);
                }
                else if (hEl.StartLength <= endLength && hEl.EndLength >= endLength)
                {
                    IHorizontalElement newH = (IHorizontalElement)hEl.Clone();
                    res.Add(newH);
                }
            }

            if (res.Count > 0)
            {
                bool adjust = false;
                // Only lines and arcs at either end are clipped: their start or end point is moved
                // to the point at the trim station.
                if (res[0] is HorizontalLine || res[0] is HorizontalArc)
                {
                    res[0].StartPoint = GetPointAtLength(startLength);
                    adjust = true;
                }

                if (res[res.Count - 1] is HorizontalLine || res[res.Count - 1] is HorizontalArc)
                {
                    res[res.Count - 1].EndPoint = GetPointAtLength(endLength);
                    adjust = true;
                }

                if (adjust)
                {
                    // Lengths are reset only when a point was moved, so that StartLength,
                    // EndLength and Length agree with the clipped geometry.
                    AdjustHorizontalProfile(startLength, endLength, res);
                }
            }

            // Each point of the cloned elements is pointed back at its new element rather than the
            // original one.
            foreach(var item in res)
            {
                item.StartPoint.HorizontalSegment = item;
                item.EndPoint.HorizontalSegment = item;
            }

            return res;
        }

        /// <summary>
        /// Sets the first element's start station and the last element's end station to the trim
        /// bounds, then recomputes Length for those ends that are lines or arcs. Callers pass a
        /// non-empty list.
        /// </summary>
        private void AdjustHorizontalProfile(double startLength, double endLength, List<IHorizontalElement> coordGeom)
        {
            coordGeom[0].StartLength = startLength;
            coordGeom[coordGeom.Count - 1].EndLength = endLength;

            if (coordGeom[0] is HorizontalLine || coordGeom[0] is HorizontalArc)
            {
                coordGeom[0].Length = coordGeom[0].CalculateLength();
            }

            if (coordGeom[coordGeom.Count - 1] is HorizontalLine || coordGeom[coordGeom.Count - 1] is HorizontalArc)
            {
                coordGeom[coordGeom.Count - 1].Length = coordGeom[coordGeom.Count - 1].CalculateLength();
            }
        }


        #endregion

        /// <summary>
        /// Returns clones of the cross-sections whose station lies in start..end inclusive, so
        /// edits to the result leave this alignment unchanged.
        /// </summary>
        public override CrossSectionCollection GetCrossectionFromRange(double start, double end)
        {
            CrossSectionCollection res = new CrossSectionCollection();
            foreach(CrossSection cr in this.PureCrossSectionsList)
            {
                if(cr.Sta>=start && cr.Sta<=end)
                {
                    res.Add(cr.Clone());
                }
            }

            return res;
        }

        /// <summary>
        /// Starts with empty collections and a fresh GUID, so the collection properties are
        /// non-null after construction.
        /// </summary>
        public Alignment(RoadDefinition parentRoad)
        {
            this.HorizontalProjection = new List<IHorizontalElement>();
            this.PureCrossSectionsList = new CrossSectionCollection();
            this.VerticalProfile = new List<VerticalProfile>();
            this.ParentRoad = parentRoad;
            this.ObjectGuid = Guid.NewGuid().ToString();
        }

        public override void Transform(GeometryTransformations transformation)
        {
            base.Transform(transformation);
            foreach (var item in this.VerticalProfile)
            {
                item.Transform(transformation);
            }

            foreach (CrossSection cr in this.PureCrossSectionsList)
            {
                cr.Transform(transformation);
            }

            // The default selection stations are lengths along the alignment, so they scale with
            // the geometry. Example: 150 with ScaleFactor 2 becomes 300; a null value stays null.
            m_DefaultSelectionStart = m_DefaultSelectionStart == null ? null : (double?)m_DefaultSelectionStart * transformation.ScaleFactor;
            m_DefaultSelectionEnd = m_DefaultSelectionEnd == null ? null : (double?)m_DefaultSelectionEnd * transformation.ScaleFactor;
        }

        /// <summary>
        /// Averages the main alignment points by adding each point divided by the count. With no
        /// points the loop does not run and the origin is returned.
        /// </summary>
        public TemporaryXYZ GetCenterPoint()
        {
            TemporaryXYZ center = new TemporaryXYZ(0, 0, 0);
            List<SpaceXYZ> localPoints = this.GetMainAlignmentPoints();
            int n = localPoints.Count;
            foreach (TemporaryXYZ point in localPoints)
            {
                center = center + point / (double)n;
            }

            return center;
        }
    }
}
