/*
 * Clothoid spiral element that finds the point at a given distance from its start. It uses series
 * expansions in a local frame whose x axis is the tangent at the straight end, then maps that
 * frame onto the global frame so that the spiral's local end offset lands exactly on EndPoint -
 * StartPoint. GetCenterCoordinates recomputes the shared TotalX and TotalY fields on every call,
 * and TransformationXYtoNE reads them and then changes TotalY, so the two must run in that order.
 * Deserialization restores each point's HorizontalSegment link to this element.
 */
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;
using RoadDataModel.Serialization;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace RoadDataModel.Curves.Horizontal
{
    [Serializable()]
    public class Clothoid : CommonSpiral, IHorizontalElement, ICloneable, IElement, ISerializable
    {
        /// <summary>
        /// Calculates center coordinates of Clothoid at distance from start
        /// </summary>
        /// <param name="length">Distance from start</param>
        /// <returns>Coordinates X, Y</returns>
        public override SpaceXYZ GetCenterCoordinates(double length)
        {
            // Valid distances run from 0 to EndLength - StartLength, with the comparison tolerance
            // on both ends; anything else gives null. A distance at either end returns the stored
            // point object itself, not a new one.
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
                // Cross product of (PI - Start) and (End - Start); its sign tells which side of
                // the chord the spiral bends to, and that sign mirrors the local y offsets.
                double a = ((PI.X - StartPoint.X) * (EndPoint.Y - StartPoint.Y)) - ((PI.Y - StartPoint.Y) * (EndPoint.X - StartPoint.X));
                double signTotalY = a >= 0 ? 1 : -1;
                // A start radius of infinity or MaxValue means the spiral leaves a straight at its
                // start, so the finite end radius is used. Otherwise the start radius is used and
                // positions are measured back from the end.
                bool isregular = ((RadiusStart == double.PositiveInfinity || RadiusStart == double.MaxValue) ? true : false);
                double radius = isregular == true ? RadiusEnd : RadiusStart;
                // Offsets of the whole spiral, with a = L^2/R^2. Example: L = 50 and R = 100 give
                // a = 0.25 and TotalX = 50 * (1 - 0.00625 + 0.0000181), which is about 49.688.
                a = (Length * Length) / (radius * radius);
                TotalX = Length * (1 - (a / 40) + ((a * a) / 3456));
                TotalY = (a * radius / 6) * (1 - (a / 56) + ((a * a) / 7040));
                double totalX;
                double totalY;
                double len = length;
                double extraX = 0;
                double extraY = 0;
                double signX = 1;
                // When the sharp end is at the start, the point is found from the far end: len =
                // Length - length, x is subtracted from TotalX, and y is measured from TotalY.
                if (isregular == false)
                {
                    len = Length - length;
                    signX = -1;
                    extraX = TotalX;
                    extraY = TotalY;
                }
                // a = len^2 / (2RL) is the tangent angle at len. The series give the local x along
                // the straight tangent and the y offset from it.
                a = (len * len) / (2 * radius * Length);
                totalX = extraX + signX * len * (1 - (a * a / 10) + (Math.Pow(a, 4) / 216));
                totalY = signTotalY * (-extraY + len * (a / 3 - (Math.Pow(a, 3) / 42) + (Math.Pow(a, 5) / 1320)));
                // The combined sign makes the mapping use a local end offset that points the same
                // way as the computed point.
                return TransformationXYtoNE(totalX, totalY, signTotalY * signX);
            }
            return null;
        }

        /// <summary>
        /// Only the three points that fix the spiral are rotated. TotalX and TotalY are local
        /// offsets, so rotation does not change them.
        /// </summary>
        public override void Rotate(double angleRad, SpaceXYZ rotationPoint)
        {
            StartPoint = GeomUtility.RoatatePoint(StartPoint, rotationPoint, angleRad);
            EndPoint = GeomUtility.RoatatePoint(EndPoint, rotationPoint, angleRad);
            PI = GeomUtility.RoatatePoint(PI, rotationPoint, angleRad);
        }

        /// <summary>
        /// The base constructor fills the inherited levels and this call fills the Clothoid level.
        /// StartPoint and EndPoint must be present after loading, because their back link is set
        /// here.
        /// </summary>
        public Clothoid(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(Clothoid), info, context);
            StartPoint.HorizontalSegment = this;
            EndPoint.HorizontalSegment = this;
        }

        /// <summary>
        /// Declared with new, not override. Because the class lists ISerializable again, the
        /// interface call reaches this method, but a call made through a CoordGeom reference skips
        /// it.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public new void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(Clothoid), info, context);
        }

        public Clothoid(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength)
            : base(startPoint, endPoint, length, startLength)
        {
        }

        #region interface IClonable

        /// <summary>
        /// The points and PI are cloned, while the scalar spiral parameters are copied. EndLength
        /// is set afterwards because the constructor takes only the length and the start station.
        /// </summary>
        public object Clone()
        {
            Clothoid a = new Clothoid(StartPoint.Clone(), EndPoint.Clone(), Length, StartLength);
            a.EndLength = EndLength;
            a.RadiusEnd = RadiusEnd;
            a.RadiusStart = RadiusStart;
            a.Rot = Rot;
            a.SpiralType = SpiralType;
            a.Theta = Theta;
            a.TotalY = TotalY;
            a.TotalX = TotalX;
            a.TanLong = TanLong;
            a.TanShort = TanShort;
            if (PI != null)
            {
                a.PI = PI.Clone();
            }
            return a;
        }

        #endregion

        public override string ToString()
        {
            return RoadDataModel.Resources.Strings.Texts.CU_CLOTHOID;
        }

        /// <summary>
        /// Rotates a local (x, y) by the angle between the local offset (TotalX, TotalY) and the
        /// chord, then shifts it to StartPoint, without scaling.
        /// </summary>
        private SpaceXYZ TransfXYtoNE(double x, double y)
        {
            double dy = EndPoint.Y - StartPoint.Y;
            double dx = EndPoint.X - StartPoint.X;

            double y1 = TotalX * dy - TotalY * dx;
            double x1 = TotalX * dx + TotalY * dy;

            double angle = Math.Atan2(y1, x1);

            SpaceXYZ res = new SpaceXYZ();
            res.X = x * Math.Cos(angle) - y * Math.Sin(angle);
            res.Y = x * Math.Sin(angle) + y * Math.Cos(angle);

            res.X = res.X + StartPoint.X;
            res.Y = res.Y + StartPoint.Y;

            return res;
        }

        /// <summary>
        /// A similarity transform written as complex multiplication: (b2 + i*b1) = chord / (TotalX
        /// + i*TotalY), so the local end offset maps exactly onto EndPoint - StartPoint. It divides
        /// by zero when both totals are zero. The result has z = 0, and TotalY keeps the sign
        /// applied here.
        /// </summary>
        private SpaceXYZ TransformationXYtoNE(double x, double y, double signTotalY)
        {
            double dy = EndPoint.Y - StartPoint.Y;
            double dx = EndPoint.X - StartPoint.X;

            TotalY *= signTotalY;
            double b1 = ((TotalX * dy) - (TotalY * dx)) / (Math.Pow(TotalX, 2) + Math.Pow(TotalY, 2));
            double b2 = ((TotalX * dx) + (TotalY * dy)) / (Math.Pow(TotalX, 2) + Math.Pow(TotalY, 2));

            double ex = b2 * x - b1 * y;
            double ey = b1 * x + b2 * y;

            ex = ex + StartPoint.X;
            ey = ey + StartPoint.Y;
            return new SpaceXYZ(ex, ey, 0);
        }

        public override void Transform(GeometryTransformations transformation)
        {
            base.Transform(transformation);
        }
    }
}
