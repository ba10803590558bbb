/*
 * The horizontal-alignment line segment, adding cloning, bounded position lookup, rotation and
 * length editing to the shared line. Positions are addressed by distance from the segment start.
 * GetCenterCoordinates returns null outside the segment, which lets tangent code such as the
 * spiral's fall back to a neighbouring point. Extend and Trim move one end along the line, then
 * restamp Length, StartLength or EndLength and the station values on both points so they agree.
 */
using System;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Serialization;

namespace RoadDataModel.Curves.Horizontal
{
    [Serializable]
    public class HorizontalLine : CoordGeomLine, ICloneable, IHorizontalElement, Common.IModifyable
    {
        #region Constructors
        public HorizontalLine(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(HorizontalLine), info, context);
            // Both end points are linked back to this segment so station lookups through a point
            // work after loading.
            this.StartPoint.HorizontalSegment = this;
            this.EndPoint.HorizontalSegment = this;

        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(HorizontalLine), info, context);
        }

        public HorizontalLine(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength) : base(startPoint, endPoint, length, startLength) { }

        public HorizontalLine(SpaceXYZ startPoint, SpaceXYZ endPoint, double startLength) : base(startPoint, endPoint, startLength) { }
            
        #endregion

        #region Methods

        public override string ToString()
        {
            return Texts.CU_LINE;
        }

        public object Clone()
        {
            // Clones both points and lets the constructor remeasure Length from them; Dir is
            // copied across.
            return new HorizontalLine(StartPoint.Clone(), EndPoint.Clone(), StartLength) { Dir = Dir };
        }

        public SpaceXYZ GetCenterCoordinates(double length)
        {
            // Accepts distances from just below 0 up to the segment span plus the tolerance. For
            // StartLength 100 and EndLength 150 that range is (−δ, 50 + δ].
            if ((length <= EndLength - StartLength + Constants.DeltaInDoubleComparsion) && (length > (-Constants.DeltaInDoubleComparsion)))
            {
                if (Math.Abs(length) < Constants.DeltaInDoubleComparsion)
                {
                    // At either end the stored point object itself is returned, so callers get the
                    // exact end coordinates.
                    return this.StartPoint;
                }
                else if (Math.Abs(length - (EndLength - StartLength)) < Constants.DeltaInDoubleComparsion)
                {
                    return this.EndPoint;
                }
                else
                {
                    return GeomUtility.MovePoint(this.StartPoint, GeomUtility.SubXYZ(this.EndPoint, this.StartPoint), length);
                }
            }

            // Null signals a distance outside this segment.
            return null;
        }

        public void Rotate(double angleRad, SpaceXYZ rotationPoint)
        {
            // Both end points turn about rotationPoint by angleRad; Length and the stations are
            // left as they are.
            StartPoint = GeomUtility.RoatatePoint(StartPoint, rotationPoint, angleRad);
            EndPoint = GeomUtility.RoatatePoint(EndPoint, rotationPoint, angleRad);
        }

        public void Extend(double newLength, bool end)
        {
            SpaceXYZ tmp;

            if (end)
            {
                // The end moves along the current direction by newLength − Length, so Length 10
                // and newLength 15 shifts it 5 forward. A smaller newLength moves it back.
                tmp = GeomUtility.SubXYZ(EndPoint, StartPoint);
                EndPoint = GeomUtility.MovePoint(EndPoint, tmp, (newLength - Length));
                Length = GeomUtility.GetLength(StartPoint, EndPoint);
                // Length is remeasured from the moved points, and the end station follows from the
                // unchanged start station.
                EndLength = StartLength + Length;
                StartPoint.Length = this.StartLength;
                EndPoint.Length = this.EndLength;
            }
            else
            {
                // Moving the start uses the reversed direction, so EndLength stays fixed and
                // StartLength = EndLength − Length shifts the start station back.
                tmp = GeomUtility.SubXYZ(StartPoint, EndPoint);
                StartPoint = GeomUtility.MovePoint(StartPoint, tmp, (newLength - Length));
                Length = GeomUtility.GetLength(StartPoint, EndPoint);
                StartLength = EndLength - Length;
                StartPoint.Length = this.StartLength;
                EndPoint.Length = this.EndLength;
            }
        }

        /// <summary>
        /// Runs the same steps as Extend. A newLength below Length gives a negative distance, which
        /// shortens the segment.
        /// </summary>
        public void Trim(double newLength, bool end)
        {
            SpaceXYZ tmp;

            if (end)
            {
                tmp = GeomUtility.SubXYZ(EndPoint, StartPoint);
                EndPoint = GeomUtility.MovePoint(EndPoint, tmp, (newLength - Length));
                Length = GeomUtility.GetLength(StartPoint, EndPoint);
                EndLength = StartLength + Length;
                StartPoint.Length = this.StartLength;
                EndPoint.Length = this.EndLength;
            }
            else
            {
                tmp = GeomUtility.SubXYZ(StartPoint, EndPoint);
                StartPoint = GeomUtility.MovePoint(StartPoint, tmp, (newLength - Length));
                Length = GeomUtility.GetLength(StartPoint, EndPoint);
                StartLength = EndLength - Length;
                StartPoint.Length = this.StartLength;
                EndPoint.Length = this.EndLength;
            }
        }

        public override void Transform(GeometryTransformations transformation)
        {
            // Only delegates to the base transform.
            base.Transform(transformation);
        }
        #endregion
    }
}
