/*
 * The vertical-profile line, with X as station and Y as elevation. It reads heights off the line
 * through its two end points. Length is edited by moving the end point horizontally only, so the
 * end elevation stays and the grade changes. Back-references from both end points are restored on
 * deserialization.
 */
using System;
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Serialization;

namespace RoadDataModel.Curves.Vertical
{
    [Serializable]
    public class VerticalLine : CoordGeomLine, IVerticalElement, ICloneable, Common.IModifyable
    {
        #region Constructors
        public VerticalLine(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(VerticalLine), info, context);
            StartPoint.VerticalSegment = this;
            EndPoint.VerticalSegment = this;

        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(VerticalLine), info, context);
        }

        public VerticalLine(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength) : base(startPoint, endPoint, length, startLength) { }

        public VerticalLine(SpaceXYZ startPoint, SpaceXYZ endPoint, double startLength) : base(startPoint, endPoint, startLength) { }
            
        #endregion

        #region Methods

        public override string ToString()
        {
            return Texts.CU_LINE;
        }

        public object Clone()
        {
            // The constructor remeasures Length from the cloned points; Dir is copied across.
            var res = new VerticalLine(StartPoint.Clone(), EndPoint.Clone(), StartLength) {Dir = Dir};

            return res;
        }

        public void Extend(double newLength, bool end)
        {
            if (end)
            {
                // Only X of the end point changes, so Length becomes newLength and EndLength =
                // StartLength + newLength while the end elevation stays put.
                this.EndPoint.X = this.StartPoint.X + newLength;
                this.EndLength = StartLength + newLength;
                this.Length = this.EndPoint.X - this.StartPoint.X;
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Same steps as Extend.
        /// </summary>
        public void Trim(double newLength, bool end)
        {
            if (end)
            {
                this.EndPoint.X = this.StartPoint.X + newLength;
                this.EndLength = StartLength + newLength;
                this.Length = this.EndPoint.X - this.StartPoint.X;
            }
            else
            {
                throw new NotImplementedException();
            }
        }


        public double GetZCoordinate(double length)
        {
            var line = GeomUtility.GetLineBetween2Points(StartPoint, EndPoint);

            // A zero B coefficient means both points share X, a vertical line with no single
            // height, so the higher end's Y is returned.
            if (line[1] == 0)
            {
                return StartPoint.Y > EndPoint.Y ? StartPoint.Y : EndPoint.Y;
            }

            // Solves A·x + B·y + C = 0 for y at x = length.
            return (-line[0] * length - line[2]) / line[1];
        }

        public double FindZMoveFactorForThickness(double thickness, double length)
        {
            var line = GeomUtility.GetLineBetween2Points(EndPoint, StartPoint);

            double midVal = 0;

            // midVal is the line's height at StartPoint.X lowered by thickness. When B is near
            // zero it stays 0.
            if (Math.Abs(line[1]) > Constants.DeltaInDoubleComparsion)
                midVal = (-line[0] / line[1]) * StartPoint.X - line[2] / line[1] - thickness;

            // StartPoint lies on the line, so the result works out to −thickness, for example −0.3
            // for thickness 0.3. With near-zero B it is −StartPoint.Y.
            return (StartPoint.Y - midVal) * -1;
        }
        #endregion

        public override void Transform(GeometryTransformations transformation)
        {
            // Only delegates to the base transform.
            base.Transform(transformation);
        }

    }
}
