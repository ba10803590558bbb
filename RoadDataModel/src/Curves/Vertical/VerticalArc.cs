/*
 * A vertical-profile arc on the circular curve, with X as station and Y as elevation. The optional
 * PVI, where the tangents at the two end points cross, decides which of the two circle heights at
 * a station belongs to the arc; without it, Direction decides. GetZCoordinate and
 * FindZMoveFactorForThickness use the same branch choice. Transform recomputes PVI from the
 * transformed geometry instead of transforming it directly. Extend moves the end point
 * horizontally, shifts the centre by half the change and remeasures the radius.
 */
using System;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;
using RoadDataModel.Exceptions;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Serialization;

namespace RoadDataModel.Curves.Vertical
{
    [Serializable]
    public class VerticalArc : CoordGeomCurve, ICloneable, IVerticalElement, Common.IModifyable
    {
        #region Props
        [SerializedName("PVI")]
        public SpaceXYZ PVI { get; set; }

        #endregion

        #region Methods

        public void RecalculatePVIPnt()
        {
            // Needs Center and Radius set. PVI becomes the crossing of the two end tangents.
            var startPntTangent = GetVerticalArcTangentinPoint(this.StartPoint);
            var endPntTangent = GetVerticalArcTangentinPoint(this.EndPoint);
            this.PVI = RoadDataModel.Common.GeomUtility.FindCrossPoint(startPntTangent, endPntTangent);
        }

        private double[] GetVerticalArcTangentinPoint(SpaceXYZ point)
        {
            // The tangent at point p is (p − c)·(X − c) = R², expanded into A·X + B·Y + C = 0. For
            // centre (0,0), R 5 and p (3,4) this yields 3X + 4Y − 25 = 0; unlike the base
            // GetTangentParameters, nothing is rounded.
            var A = point.X - this.Center.X;
            var B = point.Y - this.Center.Y;
            var temp = Math.Pow(this.Center.X, 2) - this.Center.X * point.X + Math.Pow(this.Center.Y, 2) - this.Center.Y * point.Y - Math.Pow(this.Radius, 2);
            return new[] { A, B, temp };
        }
        #endregion

        #region Constructors
        public VerticalArc(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(VerticalArc), info, context);
            // Back-references let station lookups through the end points reach this arc after
            // loading.
            StartPoint.VerticalSegment = this;
            EndPoint.VerticalSegment = this;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(VerticalArc), info, context);
        }
       
        public VerticalArc(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength)
            : base(startPoint, endPoint, length, startLength)
        { }

        public VerticalArc(SpaceXYZ startPoint, SpaceXYZ endPoint, double length, double startLength, CurveDirection direction)
            : base(startPoint, endPoint, length, startLength, direction)
        { }

        #endregion


        public object Clone()
        {
            var newElement = new VerticalArc(StartPoint.Clone(), EndPoint.Clone(), Length,StartLength);
            // Center is cloned without a null check, so it must be set, while PI and PVI are
            // cloned only when present. Every scalar figure is copied, and EndLength overwrites
            // the value the constructor computed.
            newElement.Center = Center.Clone();
            newElement.EndLength = EndLength;
            newElement.DirStart = DirStart;
            newElement.DirEnd = DirEnd;
            if(PI!=null)
                newElement.PI = PI.Clone();
            newElement.Rot = Rot;
            newElement.Chord = Chord;
            newElement.CrvType = CrvType;
            newElement.Delta = Delta;
            newElement.External = External;
            newElement.MidOrd = MidOrd;
            newElement.Radius = Radius;
            newElement.Tangent = Tangent;
            newElement.Direction = Direction;
            if (PVI != null)
                newElement.PVI = PVI.Clone();

            return newElement;
        }

        public void Extend(double newLength, bool end)
        {
            if (end)
            {
                // The old horizontal span is EndPoint.X − StartPoint.X. The end moves to
                // StartPoint.X + newLength and the centre shifts by half the change, as the chord
                // midpoint does: start x 0, end x 100 and newLength 120 give end x 120 and centre
                // x +10.
                var oldLength = EndPoint.X - StartPoint.X;
                EndPoint.X = newLength + StartPoint.X;
                double moveValue = (newLength - oldLength) /2;                
                Center.X = Center.X + moveValue;
                // Radius is remeasured from the moved centre to the unchanged start, and Length
                // becomes the new horizontal span.
                Radius = GeomUtility.GetLength(Center, StartPoint);
                Length = EndPoint.X - StartPoint.X;
            }
            else
            {
                throw new NotImplementedException();
            }
        }

        public void Trim(double newLength, bool end)
        {
            // Trimming takes the same path as Extend, with newLength below the current span.
            Extend(newLength,end);
        }

        public double GetZCoordinate(double length)
        {
            // GetYValueForCircle gives the two circle heights at x = length; the code below
            // chooses which one to return.
            double[] ys = GeomUtility.GetYValueForCircle(length, Center, Radius);
            if (PVI != null)
            {
                // With PVI known, the height nearer to PVI is taken, which is the branch on the
                // tangents' side.
                if (GeomUtility.GetLength(PVI, new SpaceXYZ(length, ys[0], new double?(0d))) > GeomUtility.GetLength(PVI, new SpaceXYZ(length, ys[1], new double?(0d))))
                {
                    return ys[1];
                }
                return ys[0];
            }
            // Without PVI, LEFT takes the larger height and RIGHT the smaller. Centre (50,0) and
            // Radius 100 at length 50 give ±100, so LEFT returns 100 and RIGHT returns −100.
            if (this.Direction == CurveDirection.LEFT)
            {
                if (ys[0] > ys[1])
                {
                    return ys[0];
                }
                return ys[1];
            }
            if (ys[0] > ys[1])
            {
                return ys[1];
            }
            return ys[0];
        }

        public double FindZMoveFactorForThickness(double thickness, double length)
        {
            // A Radius smaller than thickness is rejected before any offset circle is formed.
            if (Radius < thickness)
                throw new RoadOperationException("thickness is larger than circle radius");

            var ys = RoadDataModel.Common.GeomUtility.GetYValueForCircle(length, Center, Radius);
            try
            {
                // The same branch rule is applied on a concentric circle of radius Radius −
                // thickness, and the result is the vertical gap between the two heights. Centre
                // (0,0), Radius 100 and thickness 1 at length 0 give 100 and 99 under LEFT, so the
                // result is 1.
                var ysOuter = RoadDataModel.Common.GeomUtility.GetYValueForCircle(length, Center, Radius - thickness);
                double tmp1 = 0;
                double tmp2 = 0;
                
                if (PVI != null)
                {
                    tmp1 = GeomUtility.GetLength(PVI, new SpaceXYZ(length, ys[0], new double?(0d)))
                        > GeomUtility.GetLength(PVI, new SpaceXYZ(length, ys[1], new double?(0d))) ? ys[1] : ys[0];
                    tmp2 = GeomUtility.GetLength(PVI, new SpaceXYZ(length, ysOuter[0], new double?(0d)))
                        > GeomUtility.GetLength(PVI, new SpaceXYZ(length, ysOuter[1], new double?(0d))) ? ysOuter[1] : ysOuter[0];
                }
                else
                {
                    if (Direction == CurveDirection.LEFT)
                    {
                        tmp1 = ys[0] > ys[1] ? ys[0] : ys[1];
                        tmp2 = ysOuter[0] > ysOuter[1] ? ysOuter[0] : ysOuter[1];
                    }
                    else
                    {
                        tmp1 = ys[0] > ys[1] ? ys[1] : ys[0];
                        tmp2 = ysOuter[0] > ysOuter[1] ? ysOuter[1] : ysOuter[0];
                    }
                }
                return Math.Abs(tmp1 - tmp2);
            }
            catch (RoadOperationException)
            {
                // Any RoadOperationException raised inside the try block yields 1 instead of
                // propagating.
                return 1;
            }
        }

        public override void Transform(GeometryTransformations transformation)
        {
            if (transformation != null)
            {
                base.Transform(transformation);
                // PVI is recomputed after the base has transformed the geometry, so it matches the
                // new tangents. A null transformation skips both steps.
                RecalculatePVIPnt();
            }
        }

    }


}
