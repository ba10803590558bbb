/*
 * A straight segment between two points, implementing the CoordGeom operations for a line:
 * position along it, its tangent line, measured length and translation. The horizontal and
 * vertical line types reuse these constructors and this serialization. Length is either supplied
 * by the caller or measured from the end points, and each constructor sets EndLength to
 * StartLength plus that length.
 */
using System;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Curves.Vertical;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Serialization;

namespace RoadDataModel.Curves.Common
{
    [Serializable]
    public class CoordGeomLine : CoordGeom
    {
        #region Props
        [SerializedName("Dir")]
        public double Dir { get; set; }
        #endregion

        #region Constructors
        public CoordGeomLine(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength)
        {
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
            this.Length = length;
            this.StartLength = startLength;
            this.EndLength = startLength + length;
        }

        public CoordGeomLine(SpaceXYZ startPoint, SpaceXYZ endPoint, double startLength)
        {
            // Length is measured from the points, so a segment from (0,0) to (3,4) starting at
            // station 10 gets Length 5 and EndLength 15.
            this.Length = GeomUtility.GetLength(endPoint, startPoint);
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
            this.StartLength = startLength;
            this.EndLength = startLength + this.Length;
        }
        #endregion

        #region Methods

        public SpaceXYZ GetCenterCoordinates(double length)
        {
            // Returns the point at distance length from StartPoint toward EndPoint, with no range
            // check. HorizontalLine hides this with a bounded version, but calls made through a
            // CoordGeomLine reference still land here.
            return GeomUtility.MovePoint(this.StartPoint, GeomUtility.SubXYZ(this.EndPoint, this.StartPoint), length);
        }

        public override double[] GetTangentParameters(SpaceXYZ point)
        {
            // The tangent of a line is the line itself, so the point argument is ignored and the
            // coefficients come from the two end points.
            return GeomUtility.GetLineBetween2Points(this.EndPoint, this.StartPoint);
        }

        public override double CalculateLength()
        {
            // Recomputed from the points, so it may differ from the stored Length property.
            return GeomUtility.GetLength(StartPoint, EndPoint);
        }

        public override string ToString()
        {
            return Texts.CU_LINE;
        }
        public override void Move(SpaceXYZ movementVector)
        {
            StartPoint = GeomUtility.AddXYZ(StartPoint, movementVector);
            EndPoint = GeomUtility.AddXYZ(EndPoint, movementVector);
        }
        #endregion
        
        #region Serialization

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(CoordGeomLine), info, context);
        }

        public CoordGeomLine(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(CoordGeomLine), info, context);
        }
        #endregion

        public override void Transform(GeometryTransformations transformation)
        {
            // Only delegates to the base transform; Dir is not adjusted here.
            base.Transform(transformation);
        }
    }


}
