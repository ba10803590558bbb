/*
 * Models a vertical curve as a parabola y = a·(x − p)² + q fitted to three PVI points. The tangent
 * lines run from the center point to the last and next points, and the parabola's arc length
 * between its two tangent points equals Length. The constructor, Move and Transform each end in
 * Recalculate, which refits the parabola and sets StartPoint and EndPoint from it; any new change
 * to the points needs the same call. Deserialization does not refit.
 */
using System;
using System.Runtime.Serialization;
using RoadDataModel.Common;
using RoadDataModel.Exceptions;
using RoadDataModel.Resources.Strings;
using RoadDataModel.Serialization;

namespace RoadDataModel.Curves.Vertical
{
    [Serializable]
    public class VerticalParabola : CoordGeom, IVerticalElement
    {
        [SerializedName("centerPVIPoint")]
        private SpaceXYZ centerPVIPoint { get; set; }
        [SerializedName("lastPVIPoint")]
        private SpaceXYZ lastPVIPoint { get; set; }
        [SerializedName("nextPVIPoint")]
        private SpaceXYZ nextPVIPoint { get; set; }

        /// <summary>
        /// The fitted vertex form (a, p, q) and the two tangent points, derived by Recalculate from
        /// the PVI points and Length.
        /// </summary>
        [SerializedName("ParabolicDescription")]
        private ParabolicDescriptor ParabolicDescription;

        public VerticalParabola(SpaceXYZ lastPVIPoint, SpaceXYZ centerPVIPoint, SpaceXYZ nextPVIPoint, double length, double startLength)
        {
            // Length has to be set before Recalculate, which uses it as the arc length of the fit;
            // EndLength starts as StartLength + Length.
            Length = length;
            StartLength = startLength;
            EndLength = startLength + length;

            this.lastPVIPoint = lastPVIPoint;
            this.nextPVIPoint = nextPVIPoint;
            this.centerPVIPoint = centerPVIPoint;
            Recalculate();
        }

        public VerticalParabola(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(VerticalParabola), info, context);
            // No refit happens on deserialization, so StartPoint and EndPoint are only linked back
            // to this segment here.
            StartPoint.VerticalSegment = this;
            EndPoint.VerticalSegment = this;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            SerializationHelper.SerializeObjectContent(this, typeof(VerticalParabola), info, context);
        }

        /// <summary>
        /// Returns the coefficients {k, -1, b} of the line k·x - y + b = 0, where k = 2·a·(point.X - p).
        /// </summary>
        public override double[] GetTangentParameters(SpaceXYZ point)
        {
            var tangA = 2 * ParabolicDescription.a * (point.X - ParabolicDescription.p);
            // b = y − k·x makes the line pass through point. Example: a = 0.001, p = 100 and point
            // (150, 10) give k = 0.1 and b = −5.
            var tangB = point.Y - tangA * point.X;
            return new double[] {tangA, -1, tangB};
        }

        public override double CalculateLength()
        {
            return Length;
        }

        public override string ToString()
        {
            return Texts.CU_PARABOLA;
        }

        public override void Move(SpaceXYZ movementVector)
        {
            // Shifting all three points keeps the shape, but Recalculate is still needed to move
            // the vertex and tangent points with them.
            lastPVIPoint = GeomUtility.AddXYZ(lastPVIPoint, movementVector);
            nextPVIPoint = GeomUtility.AddXYZ(nextPVIPoint, movementVector);
            centerPVIPoint = GeomUtility.AddXYZ(centerPVIPoint, movementVector);

            Recalculate();
        }

        private ParabolicDescriptor CalculateParametersParabolic(SpaceXYZ start, SpaceXYZ end, SpaceXYZ center, double length)
        {
            // A null point raises RoadOperationException instead of producing a fit.
            if (start != null && center != null && end != null)
            {
                ParabolicDescriptor desc = new ParabolicDescriptor();
                double L = length;
                double[] PVIx = { center.X, start.X, end.X };
                double[] PVIy = { center.Y, start.Y, end.Y };
                double m1 = (PVIy[1] - PVIy[0]) / (PVIx[1] - PVIx[0]);
                double Yf = PVIy[0];
                double Xf = PVIx[0];
                double m7 = (PVIy[2] - PVIy[0]) / (PVIx[2] - PVIx[0]);

                // m1 (center to start) and m7 (center to end) are the tangent grades. On y = a·u²
                // the slope is m = 2·a·u, and the arc length between slopes m1 and m7 is I/(4a),
                // where I = [m·√(m²+1) + ln(m + √(m²+1))] taken from m1 to m7. Setting that length
                // to L gives a = I/(4L). p1 = m1/(2a) and p7 = m7/(2a) are the offsets of the
                // tangent points from the vertex.
                double sqr71 = Math.Sqrt(m7 * m7 + 1);
                double sqr11 = Math.Sqrt(m1 * m1 + 1);
                double logAs = Math.Abs((m7 + sqr71) / (m1 + sqr11));
                double The_Planet_of_Integration = m7 * sqr71 - m1 * sqr11 + Math.Log(logAs, Math.E);

                double a = The_Planet_of_Integration / (4 * L);
                double p1 = 2 * L * m1 / The_Planet_of_Integration;
                double p7 = 2 * L * m7 / The_Planet_of_Integration;
                double A1 = p1 * (a * p1 - m1);
                double A7 = p7 * (a * p7 - m7);

                // The vertex is placed so that both tangent lines pass through the center point.
                // Example: m1 = 0.02, m7 = −0.02 and L = 100 give I ≈ −0.08, a ≈ −0.0002, p1 ≈
                // −50, p7 ≈ 50 and A1 = A7 ≈ 0.5. So Xp = Xf and Yp = Yf − 0.5: a crest whose
                // vertex lies half a unit below the PVI.
                double Xp = Xf - (A1 - A7) / (m7 - m1);
                double Yp = Yf - (m7 * A1 - m1 * A7) / (m7 - m1);

                desc.a = a;
                desc.p = Xp;
                desc.q = Yp;
                desc.S1 = new SpaceXYZ(p1 + Xp, a * p1 * p1 + Yp);
                desc.S2 = new SpaceXYZ(p7 + Xp, a * p7 * p7 + Yp);

                return desc;
            }
            else
            {
                throw new RoadOperationException("parameters can't be null");
            }
        }

        private void Recalculate()
        {
            ParabolicDescription = CalculateParametersParabolic(lastPVIPoint, nextPVIPoint, centerPVIPoint, Length);
            // Orders the tangent points by X, so StartPoint has the smaller abscissa whichever way
            // the PVI points run.
            if (ParabolicDescription.S1.X < ParabolicDescription.S2.X)
            {
                StartPoint = ParabolicDescription.S1;
                EndPoint = ParabolicDescription.S2;
            }
            else
            {
                StartPoint = ParabolicDescription.S2;
                EndPoint = ParabolicDescription.S1;
            }
        }

        public object Clone()
        {
            // The constructor recomputes EndLength as StartLength + Length, so the initializer
            // copies the current EndLength back over it.
            return new VerticalParabola(lastPVIPoint.Clone(), centerPVIPoint.Clone(), nextPVIPoint.Clone(), Length,
                StartLength)
            {EndLength = EndLength};
        }

        public double GetZCoordinate(double length)
        {
            // Evaluates the parabola at abscissa length, in the same X units as the PVI points; at
            // length = p it returns the vertex height q.
            return ParabolicDescription.a * Math.Pow(length - ParabolicDescription.p, 2) + ParabolicDescription.q;
        }

        public double FindZMoveFactorForThickness(double thickness, double length)
        {
            return GetZCoordinate(length) - thickness;
        }

        public override void Transform(GeometryTransformations transformation)
        {
            if (transformation == null)
            {
                return;
            }
            base.Transform(transformation);
            if (centerPVIPoint != null)
            {
                centerPVIPoint.Transform(transformation);
            }
            if (lastPVIPoint != null)
            {
                lastPVIPoint.Transform(transformation);
            }
            if (nextPVIPoint != null)
            {
                nextPVIPoint.Transform(transformation);
            }
            // The points were changed in place, and the descriptor only reflects the points as of
            // the last Recalculate, so the fit is redone.
            Recalculate();
        }

        /// <summary>
        /// Stores the fit: curvature coefficient a, vertex (p, q), and tangent points S1 on the
        /// start side and S2 on the end side, each built from X and Y only.
        /// </summary>
        [Serializable]
        private class ParabolicDescriptor : ISerializable
        {
            // Переменные параболы
            public double a;
            public double p;
            public double q;
            public SpaceXYZ S1;
            public SpaceXYZ S2;

            public ParabolicDescriptor(SerializationInfo info, StreamingContext context)
            {
                SerializationHelper.DeserializeObjectContent(this, GetType(), info, context);
            }

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                SerializationHelper.SerializeObjectContent(this, typeof(ParabolicDescriptor), info, context);
            }

            public ParabolicDescriptor(double a, double p, double q, double s1x, double s1y, double s2x, double s2y)
            {
                this.a = a;
                this.p = p;
                this.q = q;
                S1 = new SpaceXYZ(s1x, s1y);
                S2 = new SpaceXYZ(s2x, s2y);

            }

            public ParabolicDescriptor()
            {
            }
        }
    }
}
