using System;
using System.Collections.Generic;
using System.Linq;
using RoadDataModel.Common;
using RoadDataModel.Curves.Horizontal;
using System.Xml.Serialization;
using RoadDataModel.Curves.Vertical;
using System.Runtime.Serialization;
using RoadDataModel.Serialization;

namespace RoadDataModel.Road
{
    /// <summary>
    /// Base alignment representation, contains main alignment data like start station, length and horizontal curve
    /// </summary>
    [Serializable()]
    public abstract class BaseAlignment : ISerializable
    {
        /// <summary>
        /// UI input data: Internal offset by X, Y and Z  coordinates (moves the alignment) - Origin Offset
        /// </summary>
        [SerializedName("InternalOffset")]
        public static SpaceXYZ InternalOffset = new SpaceXYZ(0,0);

        /// <summary>
        /// UI input data: Rotation point which determines the rotation of the aligment
        /// </summary>
        [SerializedName("RotationPoint")]
        public static SpaceXYZ RotationPoint = new SpaceXYZ(0, 0);

        /// <summary>
        /// UI input data: user defined rotation of aligment - X Axis Direction
        /// </summary>
         [SerializedName("UserRotationZ")]
        public static double UserRotationZ = 0;

        /// <summary>
        /// Collection of the horizontal element that define main alignment
        /// </summary>
        [SerializedName("m_horizontalProfile")]
        protected List<IHorizontalElement> m_horizontalProfile;

        /// <summary>
        /// Total length of the main alignment
        /// </summary>
        [SerializedName("m_length")]
        protected double m_length;

        /// <summary>
        /// Station where main alignment starts. Something like 3000+00.00
        /// </summary>
        [SerializedName("m_Start")]
        protected double m_Start;

        /// <summary>
        /// Legacy Civil object guid
        /// </summary>
        [SerializedName("m_guid")]
        private string m_guid;

        /// <summary>
        /// Method to get cross-section at selected range
        /// </summary>
        /// <param name="start">start point of the range</param>
        /// <param name="end">end point of the range</param>
        /// <returns>cross sections collection</returns>
        public abstract CrossSectionCollection GetCrossectionFromRange(double start, double end);

        public BaseAlignment(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(BaseAlignment), info, context);
        }
        /// <summary>
        /// Initializes a new instance of the <see cref="BaseAlignment"/> class.
        /// </summary>
        public BaseAlignment() 
        {
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(BaseAlignment), info, context);
        }

        /// <summary>
        /// Civil object guid
        /// </summary>
        public string ObjectGuid
        {
            get { return m_guid; }
            set { m_guid = value; }
        }

        /// <summary>
        /// Horizontal curves property
        /// </summary>
        public List<IHorizontalElement> HorizontalProfile
        {
            get { return m_horizontalProfile; }
            set { m_horizontalProfile = value; }
        }

        /// <summary>
        /// Length of main alignment
        /// </summary>
        public double Length
        {
            get { return m_length; }
            set { m_length = value;}
        }

        /// <summary>
        /// Start point station of main alignment
        /// </summary>
        public double Start
        {
            get { return m_Start; }
            set {m_Start = value;}
        }

        /// <summary>
        /// main alignment end point
        /// </summary>
        public double End
        {
            get
            {
                return this.m_Start + this.m_length;
            }
        }

        /// <summary>
        /// LandXML data: Linear units of the road
        /// </summary>
        [SerializedName("LinearUnit")]
        public LandXMLProject.Units LinearUnit { get; set; }

        /// <summary>
        /// Method to select a range in main alignment
        /// </summary>
        /// <param name="start">start point of the range</param>
        /// <param name="end">end point of the range</param>
        /// <returns>boolean indicator of a correct selection</returns>
        public bool CheckRange(double start, double end)
        {
            // start and end must exists in main alignment
            bool res = true;
            // A bound is rejected only when it lies outside by more than DeltaInDoubleComparsion,
            // so values just past Start or End still pass.
            if ((start < Start) && (Math.Abs(start - Start) > Constants.DeltaInDoubleComparsion))
                res = false;
            if ((end > End) && (Math.Abs(end - End) > Constants.DeltaInDoubleComparsion))
                res= false;
            return res;
        }

        /// <summary>
        /// Remove all offsets from the parent road
        /// </summary>
        public static void ClearOffsetsAndRotations()
        {
            InternalOffset = new SpaceXYZ(0, 0, 0);
            UserRotationZ = 0;
            RotationPoint = new SpaceXYZ(0, 0, 0);            
        }

        /// <summary>
        /// Get 3D point at specefied length of the main alignment
        /// </summary>
        /// <param name="length">length</param>
        /// <param name="verticalProfile">vertical profile</param>
        /// <returns>3D point</returns>
        public SpaceXYZ GetPointAtLength(double length, List<IVerticalElement> verticalProfile = null)
        {
            SpaceXYZ resultPoint = null;
            double longPastion = length;
            // normalize longitudinal position
            if ((length > (Length + m_Start) && (Math.Abs(length - (Length + m_Start)) > Constants.DeltaInDoubleComparsion)) || (Math.Abs(length - (Length + m_Start)) < Constants.DeltaInDoubleComparsion))
                longPastion = Length + m_Start;
            if ((length < m_Start && (Math.Abs(length - m_Start) > Constants.DeltaInDoubleComparsion)) || (Math.Abs(length - m_Start) < Constants.DeltaInDoubleComparsion))
                longPastion = m_Start;
            if (m_horizontalProfile.Count == 0)
            {
                return null;
            }
            // Horizontal elements are walked in list order, adding their lengths from the first
            // element's StartLength. The first element whose cumulative end reaches the station
            // supplies the point at the local distance.
            double length1 = m_horizontalProfile[0].StartLength;
            foreach (IHorizontalElement hrzEl in m_horizontalProfile)
            {
                double v_length = hrzEl.EndLength - hrzEl.StartLength;
                length1 += v_length;
                if (longPastion <= length1)
                {
                    resultPoint = hrzEl.GetCenterCoordinates(longPastion - (length1 - v_length));
                    if (resultPoint != null)
                    {
                        resultPoint.HorizontalSegment = hrzEl as IHorizontalElement;
                        break;
                    }
                    else
                        break;
                }
                else
                    continue;
            }
            // If rounding leaves the station just past the last element, within 0.01, the end of
            // the last element is used.
            if (resultPoint == null && (Math.Abs(longPastion - length1) < 0.01))
            {
                IHorizontalElement last = m_horizontalProfile[m_horizontalProfile.Count - 1];
                resultPoint = last.GetCenterCoordinates(last.Length);
                if (resultPoint != null)
                    resultPoint.HorizontalSegment = last;
            }

            // calculate z position, if needed
            if (verticalProfile != null && resultPoint != null)
            {
                // Z is set to null first, so a station outside the vertical profile keeps no
                // height from the horizontal lookup.
                resultPoint.Z = null;

                // Passing an empty vertical profile returns null rather than a point without Z.
                if (verticalProfile.Count == 0)
                {
                    return null;
                }

                // A station within tolerance of either end of the vertical profile snaps onto that
                // end.
                if (longPastion < verticalProfile[0].StartPoint.X) // before S curve start
                {
                    if (Math.Abs(longPastion - verticalProfile[0].StartPoint.X) < Constants.DeltaInDoubleComparsion)
                        longPastion = verticalProfile[0].StartPoint.X;
                    else {
                        resultPoint.Z = null;
                        }
                }
                else
                    if (longPastion > verticalProfile[verticalProfile.Count - 1].EndPoint.X) // after S curve end
                    {
                        if (Math.Abs(longPastion - verticalProfile[verticalProfile.Count - 1].EndPoint.X) < Constants.DeltaInDoubleComparsion)
                            longPastion = verticalProfile[verticalProfile.Count - 1].EndPoint.X;
                        else {
                            resultPoint.Z = null;
                            }
                    }

                // The vertical walk uses the same cumulative search over X ranges, starting at the
                // first element's start X.
                length1 = verticalProfile[0].StartPoint.X;
                foreach (IVerticalElement v in verticalProfile)
                {
                    length1 += v.EndPoint.X - v.StartPoint.X;
                    if (longPastion <= length1 || Math.Abs(longPastion - length1) <= Constants.DeltaInDoubleComparsion)
                    {
                        if (resultPoint != null)
                        {
                            resultPoint.Z = v.GetZCoordinate(longPastion);
                            resultPoint.VerticalSegment = v;
                        }
                        else
                            break;
                        break;

                    }
                }
                // When no element matched, the height is taken from the last vertical element at
                // the accumulated end.
                if (!resultPoint.Z.HasValue  )
                {
                    resultPoint.Z = verticalProfile[verticalProfile.Count - 1].GetZCoordinate(length1);
                    resultPoint.VerticalSegment = verticalProfile[verticalProfile.Count - 1];
                }
            }

            

            if(resultPoint != null)
            resultPoint.Length = longPastion;

            return resultPoint;
        }
/// <summary>
/// Method that returns a list of points in a range of main alignment
/// 
/// </summary>
/// <param name="start">start point of specified range</param>
/// <param name="end">end point of specified range</param>
/// <returns>3D points, on curve</returns>
        public List<SpaceXYZ> GetMainAlignmentPoints(double start, double end)
        {
            // A reversed range returns null, while start equal to end yields the end point only.
            if (start > end)
                return null;

            // Creates points between start and end in long range from DistanceStep settings in Constants
            double length = start;
            List<SpaceXYZ> resultPoints = new List<SpaceXYZ>();

            // Points are sampled every Constants.DistanceStep from start, then end is always
            // added, so the last gap can be shorter than the step. Sampled points are marked as
            // surface points, but the end point is not.
            while (length < end)
            {
                SpaceXYZ point = GetPointAtLength(length, null);

                if (point != null)
                {
                    point.Code = SpaceXYZ.PointCodeEnum.SurfacePoint;
                    resultPoints.Add(point);
                }
                length += Constants.DistanceStep;
            }
            SpaceXYZ lpoint = GetPointAtLength(end, null);
            if (lpoint != null)
                resultPoints.Add(lpoint);
            return resultPoints;
        }

        /// <summary>
        /// Method to transform profile alignments with scale multiplicator, geometry transformations are internal
        /// </summary>
        /// <param name="transformation">Specified transformation, see <see cref="GeometryTransformations"/></param>
        public virtual void Transform(GeometryTransformations transformation)
        {
            // Stations and length are scaled here, and each horizontal element applies the
            // transformation itself.
            this.Start *= transformation.ScaleFactor;
            this.Length *= transformation.ScaleFactor;
            foreach (var item in this.HorizontalProfile)
            {
                item.Transform ( transformation );
            }
        }
    }
}
