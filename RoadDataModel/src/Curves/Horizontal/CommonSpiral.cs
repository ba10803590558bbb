/*
 * A transition spiral whose shape figures (radii, angle, tangent lengths and totals) are carried
 * as data, not derived. Positions along the curve come from the segment attached to the query
 * point: tangent parameters ask point.HorizontalSegment for nearby positions, so that
 * back-reference must be set. The deserialization constructor sets it for both end points. Length
 * is returned as stored; Move shifts the end points and the optional PI, and Transform also scales
 * both radii.
 */
using System;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Exceptions;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Serialization;

namespace RoadDataModel.Curves.Horizontal
{
    [Serializable]
    public class CommonSpiral : CoordGeom, IHorizontalElement, ICloneable
    {
        [SerializedName("RadiusEnd")]
        public Double RadiusEnd { get; set; }

        [SerializedName("RadiusStart")]
        public Double RadiusStart { get; set; }

        [SerializedName("Rot")]
        public String Rot { get; set; }

        [SerializedName("SpiralType")]
        public SpiralTypeEnum SpiralType { get; set; }

        [SerializedName("Theta")]
        public Double Theta { get; set; }

        [SerializedName("TotalY")]
        public Double TotalY { get; set; }

        [SerializedName("TotalX")]
        public Double TotalX { get; set; }

        [SerializedName("TanLong")]
        public Double TanLong { get; set; }

        [SerializedName("TanShort")]
        public Double TanShort { get; set; }

        [SerializedName("PI")]
        public SpaceXYZ PI { get; set; }

        #region Methods

        /// <param name="point">punkt, dla której obliczone zostaną parametry prostej stycznej</param>
        /// <returns>konwencja (A,B,C) prostej stycznej.</returns>
        public override double[] GetTangentParameters(SpaceXYZ point)
        {
            // The query station is converted to a distance from this segment's start, then offset
            // by ±DeltaClothoidTangent. A point at station 105 with StartLength 100 looks at
            // distances 5 + delta and 5 − delta.
            var nextPointLength = point.Length + Constants.DeltaClothoidTangent - StartLength;
            var prevPointLength = point.Length - Constants.DeltaClothoidTangent - StartLength;
            var nextPointPos = point.HorizontalSegment.GetCenterCoordinates(nextPointLength);

            // A short chord from the point to a slightly later position approximates the tangent.
            // Near the segment end that position may lie outside and come back null, so the
            // earlier position is tried next, with the point order reversed to keep the same
            // direction.
            if (nextPointPos != null)
            {
                return GeomUtility.GetLineBetween2Points(point, nextPointPos);
            }
            else
            {
                var prevPointPos = point.HorizontalSegment.GetCenterCoordinates(prevPointLength);
                if (prevPointPos != null)
                {
                    return GeomUtility.GetLineBetween2Points(prevPointPos, point);
                }
            }

            // Reached only when neither neighbouring position lies on the attached segment.
            throw new RoadOperationException("unable to count tangent parameters for clothoid at length " + this.Length);
        }

        public override double CalculateLength()
        {
            // No geometric computation is done; the stored Length is the spiral's length.
            return this.Length;
        }

        public override string ToString()
        {
            // Only clothoid gets a specific label; any other type falls back to the unknown text.
            switch (SpiralType)
            {
                case SpiralTypeEnum.clothoid:
                    return Texts.CU_CLOTHOID;
                default:
                    return Texts.CU_UNKNOWN;
            }
        }

        public override void Move(SpaceXYZ movementVector)
        {
            StartPoint = GeomUtility.AddXYZ(StartPoint, movementVector);
            EndPoint = GeomUtility.AddXYZ(EndPoint, movementVector);

            if (PI != null)
            {
                PI = GeomUtility.AddXYZ(PI, movementVector);
            }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves every property at its default.
        /// </summary>
        internal CommonSpiral() { }

        /// <summary>
        /// Same station bookkeeping as the line segments: EndLength = StartLength + length.
        /// </summary>
        internal CommonSpiral(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength)
        {
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
            this.Length = length;
            this.StartLength = startLength;
            this.EndLength = startLength + length;
        }
        #endregion


        #region ClothoidOverRide

        public virtual SpaceXYZ GetCenterCoordinates(double length)
        {
            throw new NotImplementedException();
        }

        public virtual void Rotate(Double angleRad, SpaceXYZ rotationPoint)
        {
            throw new NotImplementedException();
        }

        public Object Clone(){
            throw new NotImplementedException();
        }
        #endregion

        public enum SpiralTypeEnum { clothoid, undefinied }

        #region DSA2

        public CommonSpiral(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(CommonSpiral), info, context);
            // Restores the back-references that GetTangentParameters reads through
            // point.HorizontalSegment.
            StartPoint.HorizontalSegment = this;
            EndPoint.HorizontalSegment = this;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(CommonSpiral), info, context);
        }


        #endregion

        public override void Transform(GeometryTransformations transformation)
        {
            if (transformation != null)
            {
                base.Transform(transformation);

                if (PI != null)
                    PI.Transform(transformation);

                // Both radii scale with the geometry, so RadiusEnd 300 under factor 2 becomes 600.
                // A null transformation leaves the spiral unchanged.
                RadiusStart *= transformation.ScaleFactor;
                RadiusEnd *= transformation.ScaleFactor;
            }
        }

    }
}
