/*
 * Circular arc element that places a point at a distance from its start by turning the start point
 * about the center. It can also extend the arc or trim it at either end, and it orients tangent
 * line coefficients by sampling a nearby point. Extend and Trim both compute new points through
 * GetCenterCoordinates, so they must do so before Length or the stations change. They then keep
 * StartLength, EndLength and the points' Length values consistent. Deserialization links both end
 * points back to this arc.
 */
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;
using RoadDataModel.Exceptions;
using RoadDataModel.Serialization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace RoadDataModel.Curves.Horizontal
{
    [Serializable()]
    public class HorizontalArc : CoordGeomCurve, ICloneable, IHorizontalElement, IElement, Common.IModifyable, ISerializable
    {
        /// <summary>
        /// Inherited levels are filled first and this class's level last. StartPoint and EndPoint
        /// must exist afterwards, because their back link is set here.
        /// </summary>
        public HorizontalArc(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(HorizontalArc), info, context);
            StartPoint.HorizontalSegment = this;
            EndPoint.HorizontalSegment = this;
        }

        /// <summary>
        /// The base levels are written before this class's own fields.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(HorizontalArc), info, context);
        }

        public HorizontalArc(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength)
            : base(startPoint, endPoint, length, startLength)
        {
        }

        public HorizontalArc(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength, CurveDirection direction)
            : base(startPoint, endPoint, length, startLength, direction)
        {
        }

        #region ICloneable

        /// <summary>
        /// Center must be set, or Clone throws, while PI is copied only when present. The
        /// constructor without a direction is used, and Direction is assigned afterwards.
        /// </summary>
        public object Clone()
        {
            HorizontalArc a = new HorizontalArc(StartPoint.Clone(), EndPoint.Clone(), Length, StartLength);
            a.Center = Center.Clone();
            a.EndLength = EndLength;
            a.DirStart = DirStart;
            a.DirEnd = DirEnd;
            if (PI != null)
            {
                a.PI = PI.Clone();
            }
            a.Rot = Rot;
            a.Chord = Chord;
            a.CrvType = CrvType;
            a.Delta = Delta;
            a.External = External;
            a.MidOrd = MidOrd;
            a.Radius = Radius;
            a.Tangent = Tangent;
            a.Direction = Direction;
            return a;
        }

        #endregion

        /// <summary>
        /// Rotating the start, center and end points keeps the radius and length unchanged.
        /// </summary>
        public void Rotate(double angleRad, SpaceXYZ rotationPoint)
        {
            StartPoint = GeomUtility.RoatatePoint(StartPoint, rotationPoint, angleRad);
            Center = GeomUtility.RoatatePoint(Center, rotationPoint, angleRad);
            EndPoint = GeomUtility.RoatatePoint(EndPoint, rotationPoint, angleRad);
        }

        public SpaceXYZ GetCenterCoordinates(double length)
        {
            if (length <= EndLength - StartLength + Constants.DeltaInDoubleComparsion && length > -Constants.DeltaInDoubleComparsion)
            {
                if (Math.Abs(length) < Constants.DeltaInDoubleComparsion)
                {
                    return StartPoint;
                }
                if (Math.Abs(length - (EndLength - StartLength)) < Constants.DeltaInDoubleComparsion)
                {
                    return EndPoint;
                }
                // The radius is the distance from the center to the start point, and the swept
                // angle is in radians. Example: R = 100 and length = 50 give 0.5 rad.
                double radius = calcRadius(Center, StartPoint);
                double angleExtent = length / radius;
                double startAngle = calcAngleFromAxisX(StartPoint, Center);
                double totaldeg = Length / radius;
                // A negative cross product of (Start - Center) and (End - Center) means the end
                // lies clockwise from the start by the short way, so the sweep is negated.
                if (((StartPoint.X - Center.X) * (EndPoint.Y - Center.Y) - (StartPoint.Y - Center.Y) * (EndPoint.X - Center.X)) < 0)
                {
                    angleExtent = -angleExtent;
                }
                // For arcs that span more than pi, the short-way test picks the wrong sense and
                // the sweep is turned back. Example: Length 400 with R 100 gives 4 rad.
                if (Math.Abs(totaldeg) > Math.PI)
                {
                    angleExtent = -angleExtent;
                }
                // The integer value of Direction multiplies the sweep before it is added to the
                // start angle. The point is placed on the circle, with z = 0.
                return new SpaceXYZ(radius * Math.Cos((int)Direction * angleExtent + startAngle) + Center.X, radius * Math.Sin((int)Direction * angleExtent + startAngle) + Center.Y, 0);
            }
            return null;
        }

        /// <summary>
        /// Only the end can be extended; a start extension throws NotSupportedException. A
        /// newLength shorter than the current length also works, which is how Trim shortens the
        /// end.
        /// </summary>
        public void Extend(double newLength, bool end)
        {
            if (end)
            {
                // EndPoint must be computed while Length and EndPoint still hold the old values,
                // which give the sense of the arc. GetCenterCoordinates rejects lengths past the
                // current end, so the end station is opened up while the new point is computed.
                EndLength = double.MaxValue;
                EndPoint = GetCenterCoordinates(newLength);
                Length = newLength;
                EndLength = StartLength + Length;
                StartPoint.Length = StartLength;
                EndPoint.Length = EndLength;
            }
            else
            {
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Trimming at the end reuses Extend with the shorter length. Trimming at the start keeps
        /// the end fixed.
        /// </summary>
        public void Trim(double newLength, bool end)
        {
            if (end)
            {
                Extend(newLength, end);
            }
            else
            {
                // Keeps the last newLength of the arc: a 100 long arc trimmed to 30 starts at 70
                // from the old start.
                StartPoint = GetCenterCoordinates(Length - newLength);
                // Length changes only after the new start is computed, because
                // GetCenterCoordinates reads the old Length to decide the sense. EndLength stays
                // fixed: with EndLength 250 and newLength 30, StartLength becomes 220.
                Length = newLength;
                StartLength = EndLength - Length;
                StartPoint.Length = StartLength;
            }
        }

        /// <summary>
        /// Calculates tangent on specified point relative to start
        /// </summary>
        /// <param name="point">specfied point</param>
        public override double[] GetTangentParameters(SpaceXYZ point)
        {
            // The base gives the line coefficients, and their sign is then set by a point sampled
            // DeltaClothoidTangent further along the segment the point belongs to. The offset uses
            // this arc's StartLength, so the point should lie on this arc.
            double[] coord = base.GetTangentParameters(point);
            double x1 = point.Length + Constants.DeltaClothoidTangent - StartLength;
            double x2 = point.Length - Constants.DeltaClothoidTangent - StartLength;
            SpaceXYZ p1 = point.HorizontalSegment.GetCenterCoordinates(x1);
            double[] c;
            if (p1 != null)
            {

                // If any coefficient has the opposite sign from those of the line from the point
                // to the forward sample, all three are negated together, so only the orientation
                // changes.
                c = GeomUtility.GetLineBetween2Points(point, p1);
                if (c[0] * coord[0] < 0 || c[1] * coord[1] < 0 || c[2] * coord[2] < 0)
                {
                    coord[0] *= -1;
                    coord[1] *= -1;
                    coord[2] *= -1;
                }
            }
            else
            {
                // Near the end the forward sample falls outside the arc and comes back null, so a
                // backward sample is used, with the line running from that sample to the point and
                // the sign test reversed.
                p1 = point.HorizontalSegment.GetCenterCoordinates(x2);
                if (p1 != null)
                {
                    c = GeomUtility.GetLineBetween2Points(p1, point); ;
                    if (c[0] * coord[0] > 0 || c[1] * coord[1] > 0 || c[2] * coord[2] > 0)
                    {
                        coord[0] *= -1;
                        coord[1] *= -1;
                        coord[2] *= -1;
                    }
                }
                else
                {

                    // Both samples fell outside the element; the message reports the arc's Length,
                    // not the point's station.
                    throw new RoadOperationException("unable to count tangent parameters for arc at length " + Length);
                }
            }
            return coord;
        }

        public override void Transform(GeometryTransformations transformation)
        {
            base.Transform(transformation);
        }
    }
}
