/*
 * Converts Civil 3D alignment geometry (arcs, lines and spirals, both as alignment entities and as
 * sub-entities) into Curve, Line and Spiral records that carry both plan and 3D point data. Each
 * conversion follows the same path. It reads the profile elevation at the element's key stations,
 * builds station/offset/elevation points with a zero offset, and maps them to world coordinates
 * through the baseline. CreateTextPoint2D then pairs each world point with the element's plan
 * point. Angles arrive in radians and are stored as degrees normalized to [0, 360). The class
 * holds no state, so calls can come in any order.
 */
using System;

using Autodesk.AutoCAD.Geometry;
using Autodesk.Civil.DatabaseServices;

using CorridorModel;
using Profile = Autodesk.Civil.DatabaseServices.Profile;

namespace CorridorNativeFull
{
    /// <summary>
    /// Stateless helpers. Every method reads only its arguments and returns a new record, so one
    /// baseline/profile pair can be reused across many calls.
    /// </summary>
    public static class NativeGenerator
    {
        /// <summary>
        /// The 3D coordinates come from xyz, and the text comes from the plan point with Y first,
        /// then a space, then X. For example, point (1000.5, 2000.25) gives "2000.25 1000.5".
        /// double.ToString() uses the current culture, so the decimal separator in the text can
        /// vary between machines.
        /// </summary>
        public static TextPoint2D CreateTextPoint2D(Point3d xyz, Point2d point)
        {
            var textPoint2D = new TextPoint2D
            {
                Text = point.Y.ToString() + ' ' + point.X.ToString(),
                X = xyz.X,
                Y = xyz.Y,
                Z = xyz.Z,
            };

            return textPoint2D;
        }

        /// <summary>
        /// The PI plan point is supplied by the caller because this overload does not read one from
        /// the arc. The 3D PI position is still derived from entity.PIStation.
        /// </summary>
        public static Curve CreateCurve(AlignmentArc entity, Baseline baseline, Profile profile,
                                        Point2d piPoint)
        {
            // A length of exactly zero skips all profile and baseline work and returns a Curve
            // with default field values. Callers must accept such empty records.
            if (entity.Length != 0)
            {
                double elevationStart = 0;
                double elevationEnd = 0;
                double elevationPi = 0;
                // Any exception from ElevationAt is swallowed, so that point keeps elevation 0 and
                // the conversion still completes instead of failing the whole arc.
                try { elevationStart = profile.ElevationAt(entity.StartStation); }
                catch { }
                try { elevationEnd = profile.ElevationAt(entity.EndStation); }
                catch { }
                try { elevationPi = profile.ElevationAt(entity.PIStation); }
                catch { }

                // The points are in station/offset/elevation form: X is the station, Y is an
                // offset of 0 (on the baseline itself) and Z is the profile elevation.
                // StationOffsetElevationToXYZ turns them into world coordinates.
                var xyzStart = new Point3d(entity.StartStation, 0, elevationStart);
                var xyzEnd = new Point3d(entity.EndStation, 0, elevationEnd);
                var xyzPi = new Point3d(entity.PIStation, 0, elevationPi);

                // Directions and Delta are converted from radians to degrees, e.g. pi/2 gives 90.
                // Center is not passed through the baseline: its world point is the plan center at
                // Z 0.
                var curve = new Curve
                {
                    Length = entity.Length,
                    CrvType = entity.EntityType.ToString(),
                    Tangent = entity.ExternalTangent,
                    Radius = entity.Radius,
                    MidOrd = entity.MidOrdinate,
                    External = entity.ExternalSecant,
                    DirStart = entity.StartDirection * 180 / Math.PI,
                    DirEnd = entity.EndDirection * 180 / Math.PI,
                    Delta = entity.Delta * 180 / Math.PI,
                    Chord = entity.ChordLength,
                    Rot = entity.Clockwise ? "cw" : "ccw",
                    Start = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzStart), entity.StartPoint),
                    End = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzEnd), entity.EndPoint),
                    PI = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzPi), piPoint),
                    Center = CreateTextPoint2D(new Point3d(entity.CenterPoint.X, entity.CenterPoint.Y, 0), entity.CenterPoint),
                };

                while (curve.DirStart < 0) curve.DirStart += 360;
                while (curve.DirStart >= 360) curve.DirStart -= 360;

                while (curve.DirEnd < 0) curve.DirEnd += 360;
                while (curve.DirEnd >= 360) curve.DirEnd -= 360;

                // Delta is replaced by the difference of the normalized directions, taken the short
                // way round so that its sign follows the turn: 350 and 20 give 30, 20 and 350 give
                // -30.
                curve.Delta = curve.DirEnd - curve.DirStart;
                while (curve.Delta > 180) curve.Delta -= 360;
                while (curve.Delta <= -180) curve.Delta += 360;

                return curve;
            }
            else
            {
                return new Curve();
            }
        }

        /// <summary>
        /// Works like the AlignmentArc overload, except that the type text comes from SubEntityType
        /// and the PI plan point comes from entity.PIPoint instead of a caller argument.
        /// </summary>
        public static Curve CreateCurve(AlignmentSubEntityArc entity, Baseline baseline, Profile profile)
        {
            if (entity.Length != 0)
            {
                double elevationStart = 0;
                double elevationEnd = 0;
                double elevationPi = 0;
                try { elevationStart = profile.ElevationAt(entity.StartStation); }
                catch { }
                try { elevationEnd = profile.ElevationAt(entity.EndStation); }
                catch { }
                try { elevationPi = profile.ElevationAt(entity.PIStation); }
                catch { }

                var xyzStart = new Point3d(entity.StartStation, 0, elevationStart);
                var xyzEnd = new Point3d(entity.EndStation, 0, elevationEnd);
                var xyzPi = new Point3d(entity.PIStation, 0, elevationPi);

                var curve = new Curve
                {
                    Length = entity.Length,
                    CrvType = entity.SubEntityType.ToString(),
                    Tangent = entity.ExternalTangent,
                    Radius = entity.Radius,
                    MidOrd = entity.MidOrdinate,
                    External = entity.ExternalSecant,
                    DirStart = entity.StartDirection * 180 / Math.PI,
                    DirEnd = entity.EndDirection * 180 / Math.PI,
                    Delta = entity.Delta * 180 / Math.PI,
                    Chord = entity.ChordLength,
                    Rot = entity.Clockwise ? "cw" : "ccw",
                    Start = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzStart), entity.StartPoint),
                    End = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzEnd), entity.EndPoint),
                    PI = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzPi), entity.PIPoint),
                    Center = CreateTextPoint2D(new Point3d(entity.CenterPoint.X, entity.CenterPoint.Y, 0), entity.CenterPoint),
                };

                while (curve.DirStart < 0) curve.DirStart += 360;
                while (curve.DirStart >= 360) curve.DirStart -= 360;

                while (curve.DirEnd < 0) curve.DirEnd += 360;
                while (curve.DirEnd >= 360) curve.DirEnd -= 360;

                // Delta is recomputed from the normalized directions as in the AlignmentArc
                // overload. For example, a start of 300 and an end of 10 give -290, which wraps to
                // 70, while a start of 10 and an end of 300 give 290, which wraps to -70.
                curve.Delta = curve.DirEnd - curve.DirStart;
                while (curve.Delta > 180) curve.Delta -= 360;
                while (curve.Delta <= -180) curve.Delta += 360;

                return curve;
            }
            else
            {
                return new Curve();
            }
        }

        /// <summary>
        /// Unlike the other overloads, this one clamps the sampling stations to the profile's range
        /// before reading elevations. A line that runs past either end of the profile therefore
        /// takes the elevation at that end instead of falling back to 0.
        /// </summary>
        public static Line CreateLine(AlignmentLine entity, Baseline baseline, Profile profile)
        {
            if (entity.Length != 0)
            {
                double elevationStart = 0;
                double elevationEnd = 0;
                try
                {
                    // For example, with a line from station 90 to 200 and a profile from 100 to
                    // 180, the start elevation is read at 100 and the end elevation at 180.
                    if (entity.StartStation >= profile.StartingStation)
                    {
                        elevationStart = profile.ElevationAt(entity.StartStation);
                    }
                    else
                    {
                        elevationStart = profile.ElevationAt(profile.StartingStation);
                    }
                }
                catch { }
                try
                {
                    if (entity.EndStation <= profile.EndingStation)
                    {
                        elevationEnd = profile.ElevationAt(entity.EndStation);
                    }
                    else
                    {
                        elevationEnd = profile.ElevationAt(profile.EndingStation);
                    }
                }
                catch { }

                // Only the elevation sampling is clamped. The points still use the line's own
                // stations, so in the example above they sit at stations 90 and 200.
                var xyzStart = new Point3d(entity.StartStation, 0, elevationStart);
                var xyzEnd = new Point3d(entity.EndStation, 0, elevationEnd);

                // Dir is wrapped into [0, 360) after the radian-to-degree conversion. For example,
                // -pi/4 gives -45, which becomes 315.
                var line = new Line
                {
                    Length = entity.Length,
                    Dir = entity.Direction * 180 / Math.PI,
                    Start = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzStart), entity.StartPoint),
                    End = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzEnd), entity.EndPoint),
                };

                while (line.Dir < 0) line.Dir += 360;
                while (line.Dir >= 360) line.Dir -= 360;

                return line;
            }
            else
            {
                return new Line();
            }
        }

        /// <summary>
        /// This overload has no clamping to the profile range. Any failed ElevationAt call leaves
        /// that end at elevation 0.
        /// </summary>
        public static Line CreateLine(AlignmentSubEntityLine entity, Baseline baseline, Profile profile)
        {
            if (entity.Length != 0)
            {
                double elevationStart = 0;
                double elevationEnd = 0;
                try { elevationStart = profile.ElevationAt(entity.StartStation); }
                catch { }
                try { elevationEnd = profile.ElevationAt(entity.EndStation); }
                catch { }

                var xyzStart = new Point3d(entity.StartStation, 0, elevationStart);
                var xyzEnd = new Point3d(entity.EndStation, 0, elevationEnd);

                var line = new Line
                {
                    Length = entity.Length,
                    Dir = entity.Direction * 180 / Math.PI,
                    Start = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzStart), entity.StartPoint),
                    End = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzEnd), entity.EndPoint),
                };

                while (line.Dir < 0) line.Dir += 360;
                while (line.Dir >= 360) line.Dir -= 360;

                return line;
            }
            else
            {
                return new Line();
            }
        }

        /// <summary>
        /// The spiral's PI is its SPI, placed in 3D at SPIStation and paired with the SPIPoint plan
        /// point. Zero length returns a default Spiral.
        /// </summary>
        public static Spiral CreateSpiral(AlignmentSpiral entity, Baseline baseline, Profile profile)
        {
            if (entity.Length != 0)
            {
                double elevationStart = 0;
                double elevationEnd = 0;
                double elevationPi = 0;
                try { elevationStart = profile.ElevationAt(entity.StartStation); }
                catch { }
                try { elevationEnd = profile.ElevationAt(entity.EndStation); }
                catch { }
                try { elevationPi = profile.ElevationAt(entity.SPIStation); }
                catch { }

                var xyzStart = new Point3d(entity.StartStation, 0, elevationStart);
                var xyzEnd = new Point3d(entity.EndStation, 0, elevationEnd);
                var xyzPi = new Point3d(entity.SPIStation, 0, elevationPi);

                // Rot is "ccw" only for DirectionLeft, and every other direction value maps to
                // "cw". Dir is the SPI angle in degrees, wrapped into [0, 360) below.
                var spiral = new Spiral
                {
                    Length = entity.Length,
                    TanShort = entity.ShortTangent,
                    TanLong = entity.LongTangent,
                    TotalX = entity.TotalX,
                    TotalY = entity.TotalY,
                    Dir = entity.SPIAngle * 180 / Math.PI,
                    RadiusStart = entity.RadiusIn,
                    RadiusEnd = entity.RadiusOut,
                    Rot = entity.Direction == SpiralDirectionType.DirectionLeft ? "ccw" : "cw",
                    SpiType = entity.SpiralDefinition.ToString(),
                    Start = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzStart), entity.StartPoint),
                    End = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzEnd), entity.EndPoint),
                    PI = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzPi), entity.SPIPoint),
                };

                while (spiral.Dir < 0) spiral.Dir += 360;
                while (spiral.Dir >= 360) spiral.Dir -= 360;

                return spiral;
            }
            else
            {
                return new Spiral();
            }
        }

        /// <summary>
        /// Same mapping as the AlignmentSpiral overload, reading identical property names from the
        /// sub-entity, including the SPI station and point.
        /// </summary>
        public static Spiral CreateSpiral(AlignmentSubEntitySpiral entity, Baseline baseline, Profile profile)
        {
            if (entity.Length != 0)
            {
                double elevationStart = 0;
                double elevationEnd = 0;
                double elevationPi = 0;
                try { elevationStart = profile.ElevationAt(entity.StartStation); }
                catch { }
                try { elevationEnd = profile.ElevationAt(entity.EndStation); }
                catch { }
                try { elevationPi = profile.ElevationAt(entity.SPIStation); }
                catch { }

                var xyzStart = new Point3d(entity.StartStation, 0, elevationStart);
                var xyzEnd = new Point3d(entity.EndStation, 0, elevationEnd);
                var xyzPi = new Point3d(entity.SPIStation, 0, elevationPi);

                var spiral = new Spiral
                {
                    Length = entity.Length,
                    TanShort = entity.ShortTangent,
                    TanLong = entity.LongTangent,
                    TotalX = entity.TotalX,
                    TotalY = entity.TotalY,
                    Dir = entity.SPIAngle * 180 / Math.PI,
                    RadiusStart = entity.RadiusIn,
                    RadiusEnd = entity.RadiusOut,
                    Rot = entity.Direction == SpiralDirectionType.DirectionLeft ? "ccw" : "cw",
                    SpiType = entity.SpiralDefinition.ToString(),
                    Start = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzStart), entity.StartPoint),
                    End = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzEnd), entity.EndPoint),
                    PI = CreateTextPoint2D(baseline.StationOffsetElevationToXYZ(xyzPi), entity.SPIPoint),
                };

                while (spiral.Dir < 0) spiral.Dir += 360;
                while (spiral.Dir >= 360) spiral.Dir -= 360;

                return spiral;
            }
            else
            {
                return new Spiral();
            }
        }
    }
}
