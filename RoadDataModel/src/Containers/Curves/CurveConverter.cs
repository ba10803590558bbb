/*
 * Converts road alignment segments between straight and curved forms, for both horizontal and
 * vertical geometry. Each conversion builds a new segment from clones of the source end points and
 * the source's start length, so the result has the same ends and starting position while the
 * source's own points are not reassigned. Arcs made from a line get a radius that is a fixed
 * multiple of the chord and a centre on the side named by the direction. Their length and end
 * length are then recomputed from that geometry. The class holds no state of its own.
 */
using RoadDataModel.Common;
using RoadDataModel.Curves.Common;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Curves.Vertical;
using RoadDataModel.Serialization;
using System;
using System.Runtime.Serialization;

namespace RoadDataModel.Containers.Curves
{
    [Serializable]
    public class CurveConverter : ISerializable
    {
        /// <summary>
        /// The helper looks up the version entry for this type, then restores declared fields; this
        /// class declares none.
        /// </summary>
        public CurveConverter(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.DeserializeObjectContent(this, typeof(CurveConverter), info, context);
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            SerializationHelper.SerializeObjectContent(this, typeof(CurveConverter), info, context);
        }

        /// <summary>
        /// Only the arc's end points and start length are kept, so the line is the straight chord
        /// between the arc's ends.
        /// </summary>
        public static HorizontalLine ArcToLine(HorizontalArc curve)
        {
            return new HorizontalLine(
                curve.StartPoint.Clone(),
                curve.EndPoint.Clone(),
                curve.StartLength);
        }

        /// <summary>
        /// As with the arc, the spiral's curvature is dropped and only the chord between its ends
        /// remains.
        /// </summary>
        public static HorizontalLine SpiralToLine(CommonSpiral curve)
        {
            return new HorizontalLine(
                curve.StartPoint.Clone(),
                curve.EndPoint.Clone(),
                curve.StartLength);
        }

        public static HorizontalArc SpiralToArc(CommonSpiral spiral)
        {
            double spiralDist = GeomUtility.GetLength(spiral.EndPoint, spiral.StartPoint);
            // Length of a half circle whose diameter is the chord, π·d/2: a 4-unit chord gives 2π,
            // about 6.28.
            double spiralLength = (spiralDist / 2D) * Math.PI;

            // The centre is placed half the chord distance from the start, towards the end, at the
            // chord's midpoint. This makes the arc the half circle whose length was computed
            // above.
            SpaceXYZ middlePoint = GeomUtility.MovePoint(spiral.StartPoint,
                GeomUtility.SubXYZ(spiral.EndPoint, spiral.StartPoint), spiralDist / 2);

            HorizontalArc hcurve = new HorizontalArc(
                spiral.StartPoint.Clone(),
                spiral.EndPoint.Clone(),
                spiralLength,
                spiral.StartLength);

            hcurve.Center = middlePoint;
            return hcurve;
        }

        public static HorizontalArc LineToArc(HorizontalLine line, CoordGeomCurve.CurveDirection direction)
        {
            // The radius becomes 2.5 chords, five chords halved: a 10-unit line gets radius 25, so
            // the arc is shallow, well short of a half circle.
            var spiralDist = GeomUtility.GetLength(line.EndPoint, line.StartPoint) * 5d;
            
            // The length is passed as zero here and filled in below once a centre exists.
            HorizontalArc hcurve = new HorizontalArc(
                line.StartPoint.Clone(),
                line.EndPoint.Clone(),
                0d,
                line.StartLength,
                direction);
            hcurve.Direction = direction;
            hcurve.Radius = spiralDist / 2d;

            // The first candidate centre lies left of the chord, the second right of it.
            var centerPoints = hcurve.FindCenterPoints();
            var centerPoint = direction == RoadDataModel.Curves.Common.CoordGeomCurve.CurveDirection.RIGHT ? centerPoints[1] : centerPoints[0];
            
            hcurve.Center = centerPoint;
            // The length depends on the centre and radius, so it is computed only after the centre
            // is assigned. The end length is the start length plus that arc length.
            hcurve.Length = hcurve.CalculateLength();
            hcurve.EndLength = hcurve.Length + hcurve.StartLength;
            // The cloned end points and the new centre are linked back to this arc as their
            // horizontal segment.
            hcurve.StartPoint.HorizontalSegment = hcurve;
            hcurve.EndPoint.HorizontalSegment = hcurve;
            hcurve.Center.HorizontalSegment = hcurve;

            return hcurve;
        }

        public static VerticalLine ArcToLine(VerticalArc curve)
        {
            // Vertical counterpart of the horizontal chord conversion, keeping end points and
            // start length only.
            return new VerticalLine(
                curve.StartPoint.Clone(),
                curve.EndPoint.Clone(),
                curve.StartLength);
        }

        public static VerticalArc LineToArc(VerticalLine line, RoadDataModel.Curves.Common.CoordGeomCurve.CurveDirection direction)
        {
            // Vertical arcs use twice the horizontal factor, a radius of five chords: a 10-unit
            // line gives radius 50.
            var spiralDist = GeomUtility.GetLength(line.EndPoint, line.StartPoint) * 10d;

            VerticalArc curve = new VerticalArc(
                line.StartPoint.Clone(),
                line.EndPoint.Clone(),
                0d,
                line.StartLength,
                direction);
            curve.Direction = direction;
            curve.Radius = spiralDist / 2d;

            var centerPoints = curve.FindCenterPoints();
            // LEFT picks the candidate centre with the smaller Y, which is the lower one, so the
            // arc bulges up; RIGHT picks the upper one. The candidate list must hold at least two
            // entries.
            var centerPoint = (centerPoints[0].Y > centerPoints[1].Y) == (direction == RoadDataModel.Curves.Common.CoordGeomCurve.CurveDirection.RIGHT) ? centerPoints[0] : centerPoints[1];

            // As in the horizontal case, the centre must be set before the length, and the end
            // length after it.
            curve.Center = centerPoint;
            curve.Length = curve.CalculateLength();
            curve.EndLength = curve.Length + curve.StartLength;
            curve.StartPoint.VerticalSegment = curve;
            curve.EndPoint.VerticalSegment = curve;
            curve.Center.VerticalSegment = curve;
            // Runs last, once centre, radius and lengths hold their final values.
            curve.RecalculatePVIPnt();

            return curve;
        }
    }
}
