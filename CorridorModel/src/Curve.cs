/*
 * Curve stores one curve's measurements and its points, and can be built empty, copied from
 * another Curve, or filled from runtime-bound entity, baseline and profile objects. The filling
 * constructor copies lengths and converts directions from radians to degrees. It places each point
 * by asking the baseline for XYZ at a station with zero offset and the profile's elevation. It
 * then wraps the directions into [0,360) and recomputes Delta into (-180,180]. GetDirectionAtPoint
 * uses DirStart, Delta and Length to interpolate a direction along the curve.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace CorridorModel
{
    /// <summary>
    /// Curve
    /// </summary>
    [Serializable]
    [XmlType("Curve")]
    public class Curve : Interval
    {
        //--------------Constructors------------
        public Curve()
        {
            // The four slots must exist before any setter runs, since Center and PI index slots 2
            // and 3 directly and would throw ArgumentOutOfRangeException on a shorter list.
            _points = new List<TextPoint2D>(4);
            _points.Add(new TextPoint2D());
            _points.Add(new TextPoint2D());
            _points.Add(new TextPoint2D());
            _points.Add(new TextPoint2D());
        }
        /// <summary>
        /// Copy constructor; the four points are copied into the slots made by the default
        /// constructor, so transforming the copy leaves the source's points alone.
        /// </summary>
        public Curve(Curve entity)
            : this()
        {
            this.Length = entity.Length;
            this.Tangent = entity.Tangent;
            this.Radius = entity.Radius;
            this.MidOrd = entity.MidOrd;
            this.External = entity.External;
            this.DirStart = entity.DirStart;
            this.DirEnd = entity.DirEnd;
            this.Delta = entity.Delta;
            this.Chord = entity.Chord;
            this.Rot = entity.Rot;
            this.CrvType = entity.CrvType;
            this.Start = new TextPoint2D(entity.Start);
            this.End = new TextPoint2D(entity.End);
            this.PI = new TextPoint2D(entity.PI);
            this.Center = new TextPoint2D(entity.Center);
        }
        /// <summary>
        /// All three arguments are dynamic, so every member access is bound at run time, and a
        /// member that is missing throws a RuntimeBinderException.
        /// </summary>
        public Curve(dynamic entity, dynamic baseline, dynamic profile)
            : this()
        {
            Length = entity.Length;

            // Set Curve attributes
            Tangent = entity.ExternalTangent;
            Radius = entity.Radius;
            MidOrd = entity.MidOrdinate;
            External = entity.ExternalSecant;
            // Degrees are radians times 180 over pi, so a start direction of pi/2 becomes 90.
            DirStart = entity.StartDirection * 180d / Math.PI;
            DirEnd = entity.EndDirection * 180d / Math.PI;
            Delta = entity.Delta * 180d / Math.PI;
            Chord = entity.ChordLength;

            Rot = entity.Clockwise ? "cw" : "ccw";
            CrvType = entity.Type.ToString();

            // Set Curve coordinate points in XYZ
            double stationAtPoint = (entity.StartingStation + entity.EndingStation) * 0.5;

            // Each point uses offset 0 with the elevation that the profile gives at the same
            // station.
            dynamic startLocation = baseline.StationOffsetElevationToXYZ(new double[] { entity.StartingStation, 0, profile.ElevationAt(entity.StartingStation) });
            dynamic endLocation = baseline.StationOffsetElevationToXYZ(new double[] { entity.EndingStation, 0, profile.ElevationAt(entity.EndingStation) });
            dynamic piLocation = baseline.StationOffsetElevationToXYZ(new double[] { entity.PIStation, 0, profile.ElevationAt(entity.PIStation) });
            // The center's XYZ is taken at the midpoint station, so stations 100 and 300 give 200,
            // and it is paired with the entity's center easting and northing.
            dynamic centerLocation = baseline.StationOffsetElevationToXYZ(new double[] { stationAtPoint, 0, profile.ElevationAt(stationAtPoint) });

            Start = new TextPoint2D(startLocation, new double[] { entity.StartEasting, entity.StartNorthing });
            End = new TextPoint2D(endLocation, new double[] { entity.EndEasting, entity.EndNorthing });
            PI = new TextPoint2D(piLocation, new double[] { entity.PIEasting, entity.PINorthing });
            Center = new TextPoint2D(centerLocation, new double[] { entity.CenterEasting, entity.CenterNorthing });

            // These loops wrap the direction into [0,360), so -30 becomes 330 and 725 becomes 5.
            while (this.DirStart < 0)
            {
                this.DirStart += 360;
            }
            while (this.DirStart >= 360)
            {
                this.DirStart -= 360;
            }
            while (this.DirEnd < 0)
            {
                this.DirEnd += 360;
            }
            while (this.DirEnd >= 360)
            {
                this.DirEnd -= 360;
            }
            // Delta is rebuilt from the wrapped directions, so its sign follows the change in
            // direction and not the Rot flag.
            this.Delta = this.DirEnd - this.DirStart;
            // A change of direction that passes through north is taken the short way round,
            // e.g. start 350 and end 20 gives 30.
            while (this.Delta > 180)
            {
                this.Delta -= 360;
            }
            while (this.Delta <= -180)
            {
                this.Delta += 360;
            }
        }


        //--------Attributes------------------------
        [XmlAttribute("tangent")]
        public double Tangent { get; set; }
        [XmlAttribute("radius")]
        public double Radius { get; set; }
        [XmlAttribute("midOrd")]
        public double MidOrd { get; set; }
        [XmlAttribute("external")]
        public double External { get; set; }
        /// <summary>
        /// After the dynamic constructor this value is in degrees within [0,360), while the copy
        /// constructor keeps the source value unchanged.
        /// </summary>
        [XmlAttribute("dirStart")]
        public double DirStart { get; set; }
        [XmlAttribute("dirEnd")]
        public double DirEnd { get; set; }
        [XmlAttribute("delta")]
        public double Delta { get; set; }
        [XmlAttribute("chord")]
        public double Chord { get; set; }
        [XmlAttribute("rot")]
        public string Rot { get; set; }
        [XmlAttribute("crvType")]
        public string CrvType { get; set; }


        // ---------Points -------------------
        [XmlElement("Center")]
        public TextPoint2D Center { get { return _points[2]; } set { _points[2] = value; } }
        /// <summary>
        /// PI reads and writes slot 3 of the point list, and Center uses slot 2.
        /// </summary>
        [XmlElement("PI")]
        public TextPoint2D PI { get { return _points[3]; } set { _points[3] = value; } }

        //-------Methods-----------------
        public override double GetDirectionAtPoint(double station)
        {
            // The exact end stations return the stored directions. Other stations interpolate
            // linearly, so DirStart 350, Delta 30, Length 100 and station 50 give 365, which is
            // not wrapped.
            if (station == this.Length)
                return this.DirEnd;
            else if (station == 0)
                return this.DirStart;
            else
                return this.DirStart + Delta * station / this.Length;
        }
    }
}
