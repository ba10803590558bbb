/*
 * Models a circular arc segment of an alignment. It stores the arc's defining points and derived
 * figures, and supplies the geometry operations that callers reach through CoordGeom: the tangent
 * line at a point, arc length, translation and transformation. Center is the main shared state:
 * tangent parameters, length, Move and Transform all read or rewrite it. FindCenterPoints and
 * FlipCenterPoint let a caller switch Center between the two circles of the given Radius that pass
 * through both end points, so Radius must be set before either is called. Serialization writes
 * base content first and then this type's named properties, and reading follows the same order.
 */
using System;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Exceptions;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Serialization;

namespace RoadDataModel.Curves.Common
{
    /// <summary>
    /// Kurwatura poziomo\pionowa
    /// </summary>
    [Serializable]
    public class CoordGeomCurve : CoordGeom
    {
        #region Props
        [SerializedName("DirStart")]
        public double DirStart{get;set;}

        [SerializedName("DirEnd")]
        public double DirEnd { get; set; }

        [SerializedName("PI")]
        public SpaceXYZ PI { get; set; }

        [SerializedName("Center")]
        public SpaceXYZ Center { get; set; }

        [SerializedName("Rot")]
        public String Rot { get; set; }

        [SerializedName("Chord")]
        public double Chord { get; set; }

        [SerializedName("CrvType")]
        public CurveTypeEnum CrvType { get; set; }

        [SerializedName("Delta")]
        public double Delta { get; set; }

        [SerializedName("External")]
        public double External { get; set; }

        [SerializedName("MidOrd")]
        public double MidOrd { get; set; }

        [SerializedName("Radius")]
        public double Radius { get; set; }

        [SerializedName("Tangent")]
        public double Tangent { get; set; }

        [SerializedName("Direction")]
        public CurveDirection Direction { get; set; }

        #endregion

        #region Constructors
        /// <summary>
        /// EndLength is derived as StartLength + length, so a segment at station 100 with length 25
        /// ends at 125. Direction defaults to LEFT unless the overload below sets it.
        /// </summary>
        public CoordGeomCurve(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength) {
            this.Length = length;
            this.StartPoint = startPoint;
            this.EndPoint = endPoint;
            this.Length = length;
            this.StartLength = startLength;
            this.EndLength = startLength + length;
            this.Direction = CurveDirection.LEFT;
        }

        /// <summary>
        /// Chains to the first constructor, then overwrites its default LEFT direction.
        /// </summary>
        public CoordGeomCurve(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength, CurveDirection direction) : this(startPoint, endPoint, length, startLength)
        {
            this.Direction = direction;
        }
        #endregion

        #region Implementations

        #region Protected
        /// <summary>
        /// Planar distance between two points, ignoring Z. Coincident points make it zero, and that
        /// case raises an exception instead of returning 0.
        /// </summary>
        protected double calcRadius(SpaceXYZ a,SpaceXYZ b){
            double res = Math.Sqrt(Math.Pow(a.X - b.X, 2) + Math.Pow(a.Y - b.Y, 2));
            if(res!=0)
                return res;
            throw new NotImplementedException("promien nie moze byc rowny zero");
        }

        /// <summary>
        /// Atan2 yields (−π, π]. Adding 2π to negative results maps the angle into [0, 2π), so a
        /// point straight below the center gives −π/2, returned as 3π/2.
        /// </summary>
        protected double calcAngleFromAxisX(SpaceXYZ point, SpaceXYZ center) {
            double res = Math.Atan2(point.Y - center.Y, point.X - center.X);
            if (res < 0)
                res = 2 * Math.PI + res;
            return res;
        }
        #endregion

        #region Public methods
        public override double[] GetTangentParameters(SpaceXYZ point)
        {
            // The vector from Center to the point is the radius, which is perpendicular to the
            // tangent, so its components serve as A and B of the tangent line Ax + By + C = 0. C =
            // −(A·x + B·y) forces the line through the point: with center (0,0) and point (3,4)
            // this gives 3x + 4y − 25 = 0.
            var parameters = new double[3];
            var tmp = RoadDataModel.Common.GeomUtility.SubXYZ(point, Center);
            var d = -tmp.X*point.X - tmp.Y*point.Y;

            // Each coefficient is rounded to Constants.DoubleRoundValue digits, so callers receive
            // rounded values.
            parameters[0] = Math.Round(tmp.X, Constants.DoubleRoundValue);
            parameters[1] = Math.Round(tmp.Y, Constants.DoubleRoundValue);
            parameters[2] = Math.Round(d, Constants.DoubleRoundValue);

            return parameters;
        }

        public override double CalculateLength()
        {
            // Arc length is computed from Center and the two end points, taking the first element
            // of GetArcLength's result, not from the stored Length.
            return GeomUtility.GetArcLength(this.Center, this.StartPoint, this.EndPoint)[0];
        }

        public override string ToString()
        {
            return Texts.CU_ARC;
        }

        public override void Move(SpaceXYZ movementVector)
        {
            StartPoint = GeomUtility.AddXYZ(StartPoint, movementVector);
            Center = GeomUtility.AddXYZ(Center, movementVector);
            EndPoint = GeomUtility.AddXYZ(EndPoint, movementVector);

            // PI is optional and only shifted when present. Center is shifted unconditionally, so
            // it must be set before Move.
            if (PI != null)
            {
                PI = GeomUtility.AddXYZ(PI, movementVector);
            }
        }

        public SpaceXYZ[] FindCenterPoints()
        {
            // Finds the chord midpoint and half-chord h; both possible centres lie on the
            // perpendicular through it at ±√(R² − h²). For start (0,0), end (6,0) and Radius 5, h
            // = 3 and the offset is 4, giving centres (3,4) and (3,−4).
            var tmp = GeomUtility.SubXYZ(this.EndPoint, this.StartPoint);
            var tmpLength = GeomUtility.GetLength(tmp) / 2;
            var halfPnt = GeomUtility.MovePoint(this.StartPoint, tmp, tmpLength);

            var valueUnderSqrt1 = Math.Pow(this.Radius, 2) - Math.Pow(tmpLength, 2);

            // A radius shorter than half the chord leaves no circle through both points, so this
            // throws before taking the square root of a negative.
            if (valueUnderSqrt1 < 0)
                throw new LandXMLOperationException("Radius must be at least equal to the half of distance between start and end point");

            var resDist1 = Math.Sqrt(valueUnderSqrt1);
            double resDist2 = -Math.Sqrt(valueUnderSqrt1);
            // Coefficients A and B of the chord line form its normal, the perpendicular direction
            // along which both centres are offset.
            var array = GeomUtility.GetLineBetween2Points(this.StartPoint, this.EndPoint);

            var ret1 = GeomUtility.MovePoint(halfPnt, new SpaceXYZ(array[0], array[1]), resDist1);
            var ret2 = GeomUtility.MovePoint(halfPnt, new SpaceXYZ(array[0], array[1]), resDist2);

            return new SpaceXYZ[] { ret1, ret2 };
        }

        /// <summary>
        /// Flips the center point of curve to another of two possible options
        /// </summary>
        public void FlipCenterPoint()
        {
            // Each candidate's distance to the current Center is compared, and the farther one is
            // taken as the other centre, moving the arc to the opposite side of the chord.
            var possibleCenterPoints = this.FindCenterPoints();

            var distToEnd1 = GeomUtility.GetLength(possibleCenterPoints[0], this.Center);
            var distToEnd2 = GeomUtility.GetLength(possibleCenterPoints[1], this.Center);

            // When both distances match, for example with Radius equal to half the chord so both
            // candidates coincide, distance cannot tell them apart. Exact equality with candidate
            // 0 then decides which one to take.
            if (Math.Abs(distToEnd1 - distToEnd2) < Constants.DeltaInDoubleComparsion)
            {
                //to jest konieczne, bo jest mozliwe ze luk jest kołowy a nowe punkty koniecznie musza byc odwrocone

                if (this.Center.Equal3D(possibleCenterPoints[0]))
                {
                    // Coordinates are written into the existing Center object rather than
                    // replacing it, so every holder of that same SpaceXYZ reference sees the new
                    // position.
                    this.Center.X = possibleCenterPoints[1].X;
                    this.Center.Y = possibleCenterPoints[1].Y;
                    this.Center.Z = possibleCenterPoints[1].Z;
                }
                else
                {
                    this.Center.X = possibleCenterPoints[0].X;
                    this.Center.Y = possibleCenterPoints[0].Y;
                    this.Center.Z = possibleCenterPoints[0].Z;
                }
                return;
            }

            if (distToEnd1 > distToEnd2){
                this.Center.X = possibleCenterPoints[0].X;
                this.Center.Y = possibleCenterPoints[0].Y;
                this.Center.Z = possibleCenterPoints[0].Z;
            }
            else{
                this.Center.X = possibleCenterPoints[1].X;
                this.Center.Y = possibleCenterPoints[1].Y;
                this.Center.Z = possibleCenterPoints[1].Z;
            }
        }

        public override void Transform(GeometryTransformations transformation)
        {
            if (transformation != null)
            {
                // The base handles the inherited members, and PI and Center are transformed only
                // when present. Radius is multiplied by ScaleFactor to stay consistent with the
                // scaled points, so radius 200 with factor 0.5 becomes 100.
                base.Transform(transformation);
                if (PI != null)
                    PI.Transform(transformation);

                if (Center != null)
                    Center.Transform(transformation);

                Radius *= transformation.ScaleFactor;
            }
        }

        #endregion

        #endregion

        #region Constructors
        /// <summary>
        /// Base content is read first, then the SerializedName properties declared here.
        /// </summary>
        public CoordGeomCurve(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(CoordGeomCurve), info, context);
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(CoordGeomCurve), info, context);
        }
        #endregion

        /// <summary>
        /// LEFT and RIGHT carry 1 and −1. VerticalArc uses them when no PVI is available: LEFT
        /// takes the larger circle height and RIGHT the smaller.
        /// </summary>
        public enum CurveDirection
        {
            LEFT = 1,
            RIGHT = -1
        }

        public enum CurveTypeEnum
        {
            arc = 0,
            undefinied = 1
        }
    }
}
