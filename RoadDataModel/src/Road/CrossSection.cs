using System;
using System.Linq;
using RoadDataModel.Common;
using RoadDataModel.Serialization;
using RoadDataModel.Exceptions;
using System.ComponentModel;
using RoadDataModel.Properties;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Curves.Vertical;
using System.Runtime.Serialization;


namespace RoadDataModel.Road
{
    /// <summary>
    /// Cross section class
    /// </summary>
    [Serializable]
    public class CrossSection : IComparable<CrossSection>, IEquatable<CrossSection>, INotifyPropertyChanged, ISerializable
    {
        #region Constructors
        /// <summary>
        /// Constructor from serialization info.
        /// </summary>
        public CrossSection(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(CrossSection), info, context, false);

            // Places this instance into the first null slot of the parent's PureCrossSectionsList,
            // replacing that null. When the list holds no null, the instance is appended at the
            // end. This relies on m_parentAlignment having been restored by the call above.
            int i = 0;

            //musi byc umieszczone cross section w parencie, ktory korzysta z listy PureCrossSectionsList
            if (ParentAlignment != null && ParentAlignment.PureCrossSectionsList != null)
            {
                foreach (CrossSection currenCs in m_parentAlignment.PureCrossSectionsList)
                {
                    if (currenCs == null)
                        break;

                    i++;
                }

                if (i < m_parentAlignment.PureCrossSectionsList.Count)
                    m_parentAlignment.PureCrossSectionsList.RemoveAt(i);

                m_parentAlignment.PureCrossSectionsList.Insert(i, this);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Must stay symmetric with the deserialization constructor, using the same type and
            // flag, or restored fields will not match.
            SerializationHelper.SerializeObjectContent(this, typeof(CrossSection), info, context, false);
        }

        #endregion

        #region XML Attribes

        /// <summary>
        /// Staion value
        /// </summary>
        [SerializedName("Sta")]
        public double Sta { get; set; }
        /// <summary>
        /// Station name
        /// </summary>
        [SerializedName("StaName")]
        public string StaName { get; set; }

        #endregion

        #region Model attributes
        /// <summary>
        /// Parent alignment
        /// </summary>
        public Alignment ParentAlignment
        {
            get { return m_parentAlignment; }
            set
            {
                m_parentAlignment = value;
            }
        }
        /// <summary>
        /// Alignment part to which this cross section is generated
        /// </summary>
        public AlignmentPart MemberOf
        {
            get { return m_parentAlignmentPart; }
            set
            {
                m_parentAlignmentPart = value;
            }
        }
        /// <summary>
        /// Rotation angle radians
        /// </summary>
        public double RotationAngleRad
        {
            get { return m_rotationAngleRad; }
            set
            {
                m_rotationAngleRad = value;
            }
        }
        /// <summary>
        /// Type of the cross section.
        /// </summary>
        public CSType Type
        {
            get
            {
                return m_csType;
            }
            set
            {
                m_csType = value;
            }
        }
        /// <summary>
        /// Point code of the CrossSection center point.
        /// </summary>
        public SpaceXYZ.PointCodeEnum CenterPointCode
        {
            // Requires CenterPoint to be set. Reading this before the points exist throws
            // NullReferenceException.
            get { return CenterPoint.Code; }
        }

        /// <summary>
        /// Edge offsets
        /// </summary>
        public double RightOffset
        {
            get
            {
                return m_rightOffset;
            }
            set
            {
                if (Math.Abs(m_rightOffset - value) > Constants.DeltaInDoubleComparsionDoublePrecision)
                {
                    // The stored width is always non-negative, and a negative value is kept by its
                    // magnitude.
                    m_rightOffset = Math.Abs(value);
                    // Notifies under the RightWidth name because RightOffset and RightWidth share
                    // m_rightOffset.
                    NotifyPropertyChanged(RightWidthProperty);
                }
            }
        }
        /// <summary>
        /// Edge left width
        /// </summary>
        public double LeftOffset
        {
            get
            {
                return m_leftOffset;
            }
            set
            {
                if (Math.Abs(m_leftOffset - value) > Constants.DeltaInDoubleComparsionDoublePrecision)
                {
                    m_leftOffset = Math.Abs(value);
                    // Notifies under the LeftWidth name because LeftOffset and LeftWidth share
                    // m_leftOffset.
                    NotifyPropertyChanged(LeftWidthProperty);
                }
            }
        }
        /// <summary>
        /// Edge right slope [%]
        /// </summary>
        public double RightSlope
        {
            get
            {
                return m_rightSlope;
            }
            set
            {
                if (Math.Abs(m_rightSlope - value) > Constants.DeltaInDoubleComparsionDoublePrecision)
                {
                    m_rightSlope = value;
                    NotifyPropertyChanged(RightSlopeProperty);
                }
            }
        }
        /// <summary>
        /// Edge left slope [%]
        /// </summary>
        public double LeftSlope
        {
            get
            {
                return m_leftSlope;
            }
            set
            {
                if (Math.Abs(m_leftSlope - value) > Constants.DeltaInDoubleComparsionDoublePrecision)
                {
                    m_leftSlope = value;
                    NotifyPropertyChanged(LeftSlopeProperty);
                }
            }
        }
        /// <summary>
        /// Edge right slope [%] for output display.
        /// </summary>
        public double DisplayRightSlope
        {
            // The display sign is the reverse of the stored sign, so a stored slope of 2.5 shows
            // as -2.5.
            get
            {
                return -m_rightSlope;
            }
            set
            {
                // Compares against the negated value because the field holds -value. Setting 2.5
                // while the field is -2.5 raises no notification.
                if (Math.Abs(m_rightSlope + value) > Constants.DeltaInDoubleComparsionDoublePrecision)
                {
                    m_rightSlope = -value;
                    NotifyPropertyChanged(RightSlopeProperty);
                }
            }
        }
        /// <summary>
        /// Edge left slope [%] for output display.
        /// </summary>
        public double DisplayLeftSlope
        {
            get
            {
                return -m_leftSlope;
            }
            set
            {
                if (Math.Abs(m_leftSlope + value) > Constants.DeltaInDoubleComparsionDoublePrecision)
                {
                    m_leftSlope = -value;
                    NotifyPropertyChanged(LeftSlopeProperty);
                }
            }
        }
        /// <summary>
        /// Offset between Profile Grade Line of vertical profile and calculated center of cross section.
        /// </summary>
        public double PglOffset
        {
            // Signed and stored as given, with no notification. It is applied along the right-side
            // normal when the edge points are computed.
            get { return m_pglOffset; }
            set { m_pglOffset = value; }
        }
        /// <summary>
        /// Left width [m]
        /// </summary>
        public double LeftWidth
        {
            // Shares m_leftOffset with LeftOffset, so both names read and write the same width.
            get
            {
                return m_leftOffset;
            }
            set
            {
                if (Math.Abs(m_leftOffset - value) > Constants.DeltaInDoubleComparsionDoublePrecision)
                {
                    m_leftOffset = Math.Abs(value);
                    NotifyPropertyChanged(LeftSlopeProperty);
                }
            }
        }
        /// <summary>
        /// Right width [m]
        /// </summary>
        public double RightWidth
        {
            // Shares m_rightOffset with RightOffset, so both names read and write the same width.
            get
            {
                return m_rightOffset;
            }
            set
            {
                if (Math.Abs(m_rightOffset - value) > Constants.DeltaInDoubleComparsionDoublePrecision)
                {
                    m_rightOffset = Math.Abs(value);
                    NotifyPropertyChanged(RightSlopeProperty);
                }
            }
        }
        /// <summary>
        /// Total width [m]
        /// </summary>
        public double Width
        {
            get
            {
                // Both parts are non-negative, so 3.5 on the left and 3.0 on the right give 6.5.
                return m_rightOffset + m_leftOffset;
            }
        }

        /// <summary>
        /// Cross section center point
        /// </summary>
        public SpaceXYZ CenterPoint
        {
            get
            {
                return m_centerPoint;
            }
            set
            {
                m_centerPoint = value;
            }
        }
        /// <summary>
        /// Cross section center bottom.
        /// </summary>
        public SpaceXYZ BottomPoint
        {
            get
            {
                return m_bottomPoint;
            }
            set
            {
                m_bottomPoint = value;
            }
        }
        /// <summary>
        /// Vector of three components defining transformation factors for XYZ coordinates (X - right, Y - east, Z - top)
        /// </summary>
        public SpaceXYZ TransformationVector
        {
            get
            {
                return m_transformationVector;
            }
            set
            {
                m_transformationVector = value;
            }
        }
        /// <summary>
        /// Left width point [m]
        /// </summary>
        public SpaceXYZ LeftPoint
        {
            get
            {
                return m_leftPoint;
            }
            set
            {
                m_leftPoint = value;
            }
        }
        /// <summary>
        /// Right width point [m]
        /// </summary>
        public SpaceXYZ RightPoint
        {
            get
            {
                return m_rightPoint;
            }
            set
            {
                m_rightPoint = value;
            }
        }
        /// <summary>
        /// True if cross section is in the center of bridge. False - if is in bridge start or bridge end.
        /// </summary>
        public bool IsInCenter
        {
            get { return m_isInCenter; }
            set { m_isInCenter = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Verifies if edge attributes are correct
        /// </summary>
        /// <returns>True or false</returns>
        public bool VerifyEdges()
        {
            // A value of -1 marks an unset field, and the result is true only when none of the
            // four fields equals -1. Each comparison is converted to a byte and combined with &,
            // so all four are always evaluated.
            return Convert.ToBoolean(Convert.ToByte(m_rightOffset != -1) & Convert.ToByte(m_leftOffset != -1) & Convert.ToByte(m_rightSlope != -1) & Convert.ToByte(m_leftSlope != -1));
        }
        /// <summary>
        /// Finds new left and right point.
        /// </summary>
        /// <param name="roadPart">Parent road part model</param>
        /// <param name="transform">If true, result point will be transformed according to alignment transformation settings. If false - result point will be in real space coordinates.</param>
        /// <returns>SpaceXYZ Object with new coordinates</returns>
        public void FindLeftAndRightPoint(RoadPart roadPart, bool transform = true)
        {
            // This guard keeps the computation from running twice. The private overload shifts
            // CenterPoint by PglOffset and may transform the points, so a second pass would shift
            // and transform them again. Clear one of these points to force a recompute.
            if (LeftPoint != null && RightPoint != null && BottomPoint != null)
                //cross section jest juz dopalsowany.
                return;

            FindLeftAndRightPoint(out m_leftPoint, out m_rightPoint, roadPart, transform);
        }
        /// <summary>
        /// Compare with other cross section
        /// </summary>
        /// <param name="rhs">Other cross sections object</param>
        /// <returns>Returns -1, 0 or 1</returns>
        public int CompareTo(CrossSection rhs)
        {
            // Ordering uses the station only, and rhs must not be null.
            return Sta.CompareTo(rhs.Sta);
        }
        /// <summary>
        /// Checks if current cross section is equal to other
        /// </summary>
        /// <param name="other">Other cross section</param>
        /// <returns>Returns true or false</returns>
        public bool Equals(CrossSection other)
        {
            // Two sections are equal when their stations differ by less than
            // DeltaInDoubleComparsion, whatever their widths or slopes.
            if (Math.Abs(Sta - other.Sta) < Constants.DeltaInDoubleComparsion)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Gets the deep copy of the CrossSection, clone
        /// </summary>
        /// <returns>Copy of current cross section</returns>
        public CrossSection Clone()
        {
            // Copies only station, name, type, widths, slopes and PGL offset. Points, parent
            // links, the transformation vector, rotation and IsInCenter keep their defaults, so
            // the clone needs its points computed again. The object initializer writes the fields
            // directly, so no change notification is raised.
            CrossSection newCS = new CrossSection()
            {
                Sta = this.Sta,
                StaName = this.StaName,
                Type = this.Type,
                m_leftOffset = this.m_leftOffset,
                m_rightOffset = this.m_rightOffset,
                m_leftSlope = this.m_leftSlope,
                m_rightSlope = this.m_rightSlope,
                m_pglOffset = this.m_pglOffset
            };
            return newCS;
        }


        /// <summary>
        /// Overriden ToString method
        /// </summary>
        /// <returns>Cross section Station name</returns>
        public override string ToString()
        {
            if (StaName == string.Empty)
            {
                return "(" + Sta + ")";
            }
            else
            {
                return StaName;
            }
        }

        /// <summary>
        /// Sets the apropriate width, slopes for given cross section (with sta SetSta)
        /// </summary>
        public void SetAppropriateWidthAndSlopes(CrossSectionCollection collection)
        {
            // Sorting first makes the scan leave left as the nearest station below Sta and right
            // as the nearest above it. The collection stays sorted afterwards.
            CrossSection left = null;
            CrossSection right = null;
            collection.SortCrossSectionsBySTA();

            foreach (CrossSection cs in collection)
            {
                // A section at the same station within tolerance has its values copied but is not
                // taken as a neighbour. The scan continues to find the next higher station.
                if (Math.Abs(cs.Sta - Sta) < Constants.DeltaInDoubleComparsion)
                {
                    // Values set through the properties raise notifications and so may mark this
                    // section as modified.
                    RightOffset = cs.RightOffset;
                    LeftOffset = cs.LeftOffset;
                    RightSlope = cs.RightSlope;
                    LeftSlope = cs.LeftSlope;
                    continue;
                }
                if (cs.Sta > Sta)
                {
                    right = cs;
                    break;
                }
                left = cs;

            }

            // With no neighbour on either side, the default width and slope are applied to both
            // sides.
            if (left == null && right == null)
            {
                RightOffset = Constants.DefaultLineWidth;
                LeftOffset = Constants.DefaultLineWidth;
                RightSlope = Constants.DefaultLineSlope;
                LeftSlope = Constants.DefaultLineSlope;
                return;
            }
            // With a neighbour on one side only, its values are copied rather than extrapolated.
            // With neighbours on both sides, the helper below interpolates at Sta and writes the
            // fields directly. That path also sets PglOffset and raises no change notification.
            if (left == null || right == null)
            {
                RightOffset = left == null ? right.RightOffset : left.RightOffset;
                LeftOffset = left == null ? right.LeftOffset : left.LeftOffset;
                RightSlope = left == null ? right.RightSlope : left.RightSlope;
                LeftSlope = left == null ? right.LeftSlope : left.LeftSlope;
                return;
            }
            //interpolacja wartosci
            CrossSectionHelper.GetMiddleCrossectionValues(left, right, Sta, out m_rightOffset, out m_leftOffset, out m_rightSlope, out m_leftSlope, out m_pglOffset);
        }


        /// <summary>
        /// Cross section custom constructor
        /// </summary>
        /// <param name="sta">Station value</param>
        /// <param name="leftOffset">Left width</param>
        /// <param name="rightOffset">Right width</param>
        /// <param name="leftSlope">Left slope</param>
        /// <param name="rightSlope">Right slope</param>
        /// <param name="pglOffset">Offset between Profile Grade Line of vertical profile and calculated center of cross section.</param>
        public CrossSection(double sta, double leftOffset, double rightOffset, double leftSlope, double rightSlope, double pglOffset)
            : this(sta, leftOffset, rightOffset, leftSlope, rightSlope, pglOffset, string.Empty)
        {
        }

        /// <summary>
        /// Cross section custom constructor
        /// </summary>
        /// <param name="sta">Station value</param>
        /// <param name="leftOffset">Left width</param>
        /// <param name="rightOffset">Right width</param>
        /// <param name="leftSlope">Left slope</param>
        /// <param name="rightSlope">Right slope</param>
        /// <param name="pglOffset">Offset between Profile Grade Line of vertical profile and calculated center of cross section.</param>
        /// <param name="staName">Station name</param>
        public CrossSection(double sta, double leftOffset, double rightOffset, double leftSlope, double rightSlope, double pglOffset, string staName)
        {
            Sta = sta;
            // Widths are stored as magnitudes while slopes keep their sign. The fields are set
            // directly, so no notification is raised.
            m_leftOffset = Math.Abs(leftOffset);
            m_rightOffset = Math.Abs(rightOffset);
            m_leftSlope = leftSlope;
            m_rightSlope = rightSlope;
            StaName = staName;
            m_pglOffset = pglOffset;
        }

        /// <summary>
        /// Starts with the default width and slope on both sides, no points, and Type set to the
        /// first enum value.
        /// </summary>
        public CrossSection()
        {
        }

        public CrossSection(Alignment parentAlignment)
        {
            this.m_parentAlignment = parentAlignment;
        }

        #endregion
        #region Private methods
        /// <summary>
        /// Finds left and right point.
        /// </summary>
        /// <param name="oLeftPoint">Left point</param>
        /// <param name="oRightPoint">Right point</param>
        /// <param name="roadPart">Road part object needed to find crosssection center.</param>
        /// <param name="transform">Indicates if resulting points should be transformed using alignment transformation settings.</param>
        private void FindLeftAndRightPoint(out SpaceXYZ oLeftPoint, out SpaceXYZ oRightPoint, RoadPart roadPart, bool transform = true)
        {
            // The center point must be placed on the alignment before the edges can be computed.
            if (CenterPoint == null)
                throw new RoadOperationException("Center point for crosssection is not set");

            GeomUtility.RoundPoint(CenterPoint);

            CrossSectionCollection crosssections = roadPart.FullCrossSections;
            double[] tempParameters = CenterPoint.HorizontalSegment.GetTangentParameters(CenterPoint);

            //We want to always have X vector positive for the calculations

            SpaceXYZ[] horizontalNormalTangents = new SpaceXYZ[2];

            //Vector countered clock wise from X
            horizontalNormalTangents[0] = new SpaceXYZ(Math.Round(tempParameters[0], Constants.DoubleRoundValue), Math.Round(tempParameters[1], Constants.DoubleRoundValue), 0.0);
            //Vector clock wise from X
            horizontalNormalTangents[1] = new SpaceXYZ(Math.Round(-tempParameters[0], Constants.DoubleRoundValue), Math.Round(-tempParameters[1], Constants.DoubleRoundValue), 0.0);

            SpaceXYZ[] tangents = new SpaceXYZ[2];
            SpaceXYZ oResthorizontalNormalTangent = null;
            SpaceXYZ oworthorizontalNormalTangent = null;
            SpaceXYZ pointAfterCrossSection = null;
            SpaceXYZ pointBeforeCrossSection = null;

            // The position in FullCrossSections decides where the second sample is taken. Every
            // section but the last samples 0.05 ahead of its station, and the last of several
            // samples 0.05 behind. For Sta 100 the chord runs from 100 to 100.05, or from 99.95 to
            // 100 for the last section.
            int nCrossSectionPos = crosssections.IndexOf(this);
            int maxCrossSectionPos = crosssections.Count - 1;

            if (nCrossSectionPos < maxCrossSectionPos || maxCrossSectionPos == 0)
            {
                // The center itself is one end of the chord, so the chord direction starts at the
                // section.
                pointBeforeCrossSection = CenterPoint;
                
                // Here we want to find the point just behind the cross section - we need it to find 
                // The normal vector to the alignment tangent
                pointAfterCrossSection = roadPart.GetPointAtLength(Sta + 0.05, roadPart.VerticalProfile);
                GeomUtility.RoundPoint(pointAfterCrossSection);
            }
            else if (crosssections.Count > 1)
            {
                pointAfterCrossSection = CenterPoint;
                pointBeforeCrossSection = roadPart.GetPointAtLength(Sta - 0.05, roadPart.VerticalProfile);
                GeomUtility.RoundPoint(pointBeforeCrossSection);
            }

            // The chord between the two samples gives an approximate tangent, and tangents[1] is
            // always its reverse. The branches below only decide which of the pair is taken as the
            // right side.
            tempParameters = (new HorizontalLine(pointBeforeCrossSection, pointAfterCrossSection, 0)).GetTangentParameters(CenterPoint);
            tangents[0] = new SpaceXYZ(Math.Round(tempParameters[0], Constants.DoubleRoundValue), Math.Round(tempParameters[1], Constants.DoubleRoundValue), 0.0);
            tangents[1] = new SpaceXYZ(Math.Round(-tempParameters[0], Constants.DoubleRoundValue), Math.Round(-tempParameters[1], Constants.DoubleRoundValue), 0.0);
            // here we already have all the tangent data
            // Now we need to find the exact order of tangent normals.

            if (pointBeforeCrossSection.X == pointAfterCrossSection.X)
            {
                //Jesli punkty mialyby lezec na wymaganej osi, zostaje tylko zbadac plasczyzne w jakiej leza
                if (pointBeforeCrossSection.Y > pointAfterCrossSection.Y)
                {
                    //Improper alignment - going South
                    if (tangents[0].X > tangents[1].X)
                    {
                        //Tangent[0] should be right
                        oResthorizontalNormalTangent = tangents[1];
                        oworthorizontalNormalTangent = tangents[0];
                    }
                    else
                    {
                        oResthorizontalNormalTangent = tangents[0];
                        oworthorizontalNormalTangent = tangents[1];
                    }
                }
                else
                {
                    //Proper alignment - going North
                    if (tangents[0].X > tangents[1].X)
                    {
                        //Tangent[0] should be right
                        oResthorizontalNormalTangent = tangents[0];
                        oworthorizontalNormalTangent = tangents[1];
                    }
                    else
                    {
                        oResthorizontalNormalTangent = tangents[1];
                        oworthorizontalNormalTangent = tangents[0];
                    }
                }
            }
            else if (pointBeforeCrossSection.X < pointAfterCrossSection.X)
            {
                //Proper alignment first point at X_1 further than X_2
                if (tangents[0].Y == tangents[1].Y)
                {
                    //Back sight
                    if (pointBeforeCrossSection.Y < pointAfterCrossSection.Y)
                    {
                        //Bacsight with improper direction(homework of constructor)
                        if (tangents[0].X > tangents[1].X)
                        {
                            //Tangent[1] should be right
                            oResthorizontalNormalTangent = tangents[0];
                            oworthorizontalNormalTangent = tangents[1];
                        }
                        else
                        {
                            //Tangent[0] should be right
                            oResthorizontalNormalTangent = tangents[1];
                            oworthorizontalNormalTangent = tangents[0];
                        }
                    }
                    else
                    {
                        //Backsight with proper direction(homework of constructor)
                        if (tangents[0].X > tangents[1].X)
                        {
                            oResthorizontalNormalTangent = tangents[1];
                            oworthorizontalNormalTangent = tangents[0];
                        }
                        else
                        {
                            oResthorizontalNormalTangent = tangents[0];
                            oworthorizontalNormalTangent = tangents[1];
                        }
                    }
                }
                else
                    //Proper order of tangent normal vectors - center - left - right, North-East direction
                    if (tangents[0].Y > tangents[1].Y)
                    {
                        //tangent[1] should be the one
                        oResthorizontalNormalTangent = tangents[1];
                        oworthorizontalNormalTangent = tangents[0];
                    }
                    else
                    {
                        oResthorizontalNormalTangent = tangents[0];
                        oworthorizontalNormalTangent = tangents[1];
                    }
            }
            else
            {
                // Proper alignment second point at x_2 further than x_1
                if (tangents[0].Y == tangents[1].Y)
                {
                    //Back sight
                    if (pointBeforeCrossSection.Y < pointAfterCrossSection.Y)
                    {
                        //Bacsight with improper direction(homework of constructor)
                        if (tangents[0].X > tangents[1].X)
                        {
                            //Tangent[1] should be right
                            oResthorizontalNormalTangent = tangents[0];
                            oworthorizontalNormalTangent = tangents[1];
                        }
                        else
                        {
                            //Tangent[0] should be right
                            oResthorizontalNormalTangent = tangents[1];
                            oworthorizontalNormalTangent = tangents[0];
                        }
                    }
                    else
                    {
                        //Backsight with proper direction(homework of constructor)
                        if (tangents[0].X > tangents[1].X)
                        {
                            oResthorizontalNormalTangent = tangents[1];
                            oworthorizontalNormalTangent = tangents[0];
                        }
                        else
                        {
                            oResthorizontalNormalTangent = tangents[0];
                            oworthorizontalNormalTangent = tangents[1];
                        }
                    }
                }
                else
                    //Proper order of tangent normal vectors - center - left - right, North-East direction
                    if (tangents[0].Y > tangents[1].Y)
                    {
                        oResthorizontalNormalTangent = tangents[0];
                        oworthorizontalNormalTangent = tangents[1];
                    }
                    else
                    {
                        oResthorizontalNormalTangent = tangents[1];
                        oworthorizontalNormalTangent = tangents[0];
                    }
            }

            //check if element ordering in horizontalNormalTangents is proper
            double nDist1 = GeomUtility.GetLength(oResthorizontalNormalTangent, horizontalNormalTangents[0]);
            double nDist2 = GeomUtility.GetLength(oResthorizontalNormalTangent, horizontalNormalTangents[1]);

            // The chord-based choice above only decides which of the two segment normals lies on
            // the right. The vectors actually used always come from horizontalNormalTangents: the
            // one closer to the chosen right normal becomes the right-side normal and the other
            // becomes the left-side normal.
            if (nDist1 > nDist2)
            {
                //swap the vectors - there is need to adjust horizontalNormalTangents[0] and tangent[0] coordinates accordingly
                //to replace their leftright shadows.
                oResthorizontalNormalTangent = horizontalNormalTangents[1];
                oworthorizontalNormalTangent = horizontalNormalTangents[0];
            }
            else
            {
                //default left right assigment
                oResthorizontalNormalTangent = horizontalNormalTangents[0];
                oworthorizontalNormalTangent = horizontalNormalTangents[1];
            }

            //Calculate X,Y,Z center of cross section
            CenterPoint = GeomUtility.MovePoint(CenterPoint, GeomUtility.NormalizeVector(oResthorizontalNormalTangent), PglOffset);

            // CenterPoint has already been moved along the right-side normal by PglOffset, so both
            // edges are measured from the moved center. With a right normal of (1, 0) and
            // LeftOffset 3.5, the left edge lands 3.5 toward negative X from the center.
            oLeftPoint = GeomUtility.AddXYZ(CenterPoint, GeomUtility.MultiplyVector(GeomUtility.NormalizeVector(oworthorizontalNormalTangent), LeftOffset));
            oRightPoint = GeomUtility.AddXYZ(CenterPoint, GeomUtility.MultiplyVector(GeomUtility.NormalizeVector(oResthorizontalNormalTangent), RightOffset));

            //Round values to exact precision
            oLeftPoint.Length = oRightPoint.Length = CenterPoint.Length;
            // The bottom point sits exactly one unit below the already moved center.
            BottomPoint = CenterPoint.Clone();
            BottomPoint.Z = BottomPoint.Z - 1;
            // Slopes are in percent, and a positive stored slope lowers the edge. An offset of 3.5
            // with slope 2 puts the edge 3.5 × 2 / 100 = 0.07 below the center.
            oLeftPoint.Z = CenterPoint.Z + (m_leftOffset * (-m_leftSlope) / 100);
            oRightPoint.Z = CenterPoint.Z + (m_rightOffset * (-m_rightSlope) / 100);

            if (transform)
            {
                // Applies the project-wide transformation to the computed points and also scales
                // the widths and station of this section.
                this.Transform(LandXMLProject.Transformation);
            }
        }
        #endregion

        #region Notify Property Changed
        /// <summary>There are 4 editable properties in cross section and they should be notified to be changed</summary>
        public const String LeftSlopeProperty = "LeftSlope";
        public const String RightSlopeProperty = "RightSlope";
        public const String LeftWidthProperty = "LeftWidth";
        public const String RightWidthProperty = "RightWidth";

        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                // An edit marks the section as modified only when a listener is attached. Edits
                // made without subscribers leave Type unchanged.
                m_csType = CSType.modified;
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
        /// <summary>
        /// Type of the cross section - identifier of original cross sections saved in *.lpd file and regenerated cross sections used in discretisation
        /// </summary>
        public enum CSType : int
        {
            /// <summary>
            /// Values are numbered from 0 in declaration order. Adding values at the end keeps
            /// existing numbers, while inserting elsewhere renumbers them.
            /// </summary>
            oryginal,
            generated,
            bridgeStart,
            bridgeEnd,
            modified,
            added
        }

        [System.ComponentModel.Browsable(false)]
        [SerializedName("m_csType")]
        private CSType m_csType;
        [SerializedName("m_isInCenter")]
        private bool m_isInCenter;
        [SerializedName("m_leftOffset")]
        private double m_leftOffset = Constants.DefaultLineWidth;
        [SerializedName("m_rightOffset")]
        private double m_rightOffset = Constants.DefaultLineWidth;
        [SerializedName("m_rightSlope")]
        private double m_rightSlope = Constants.DefaultLineSlope;
        [SerializedName("m_leftSlope")]
        private double m_leftSlope = Constants.DefaultLineSlope;
        [SerializedName("m_pglOffset")]
        private double m_pglOffset;
        [SerializedName("m_centerPoint")]
        private SpaceXYZ m_centerPoint;
        [SerializedName("m_leftPoint")]
        private SpaceXYZ m_leftPoint;
        [SerializedName("m_rightPoint")]
        private SpaceXYZ m_rightPoint;
        [SerializedName("m_bottomPoint")]
        private SpaceXYZ m_bottomPoint;         //Dolny punkt odpowiadajacy srodkowemu punktowi cross section.
        [SerializedName("m_transformationVector")]
        private SpaceXYZ m_transformationVector;
        [SerializedName("m_rotationAngleRad")]
        private double m_rotationAngleRad;
        [SerializedName("m_parentAlignment")]
        private Alignment m_parentAlignment;
        //nazwa serializedname musi odpowiadac nazwie serializedname z klasy horozontal
        //tak samo jako w alignment part, zeby raily byly dodwane do kliki i gralo z xmlReader.
        [SerializedName("m_parentAlignmentPart")]
        private AlignmentPart m_parentAlignmentPart;

        public void Transform(GeometryTransformations transformation)
        {
            // A null transformation leaves the section untouched.
            if (transformation == null)
                return;

            // Points not yet computed are skipped.
            if (CenterPoint != null)
                CenterPoint.Transform(transformation);
            if (LeftPoint != null)
                LeftPoint.Transform(transformation);
            if (RightPoint != null)
                RightPoint.Transform(transformation);
            if (BottomPoint != null)
                BottomPoint.Transform(transformation);

            // Widths go through the setters, so scaled values are stored as magnitudes and raise
            // change notifications when a listener is attached.
            this.LeftOffset *= transformation.ScaleFactor;
            this.RightOffset *= transformation.ScaleFactor;

            // The station is scaled as well, so afterwards CompareTo and Equals work on the scaled
            // station.
            this.Sta *= transformation.ScaleFactor;
        }
    }

}
