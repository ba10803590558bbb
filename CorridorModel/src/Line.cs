/*
 * A straight alignment segment whose direction is one stored angle in degrees, so the direction at
 * any station is that constant. It can be built empty with two placeholder points, copied from
 * another line, or filled from dynamic entity, baseline and profile objects whose members are read
 * at runtime.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable, XmlType("Line")]
    public class Line : Interval
    {
        #region Constructors

        public Line()
            : base()
        {
            // The list holds two default points before any other state is set.
            _points = new List<TextPoint2D>(2); // 2 is the minimum number of points
            _points.Add(new TextPoint2D());
            _points.Add(new TextPoint2D());
        }

        public Line(Line entity)
            : this()
        {
            Dir = entity.Dir;
            Length = entity.Length;
            Start = new TextPoint2D(entity.Start);
            End = new TextPoint2D(entity.End);
        }

        public Line(dynamic entity, dynamic baseline, dynamic profile)
            : this()
        {
            // The entity direction is converted from radians to degrees, e.g. PI/2 gives 90.
            Dir = (double)(entity.Direction * 180.0 / Math.PI);
            Length = (double)entity.Length;
            double startElev = 0;
            double endElev = 0;
            // If the profile elevation lookup throws, the elevation stays 0 instead of failing
            // construction.
            try
            {
                startElev = (double)profile.ElevationAt(entity.StartingStation);
            }
            catch { }
            try
            {
                endElev = (double)profile.ElevationAt(entity.EndingStation);
            }
            catch { }

            Start = new TextPoint2D(baseline.StationOffsetElevationToXYZ(new double[] { (double)entity.StartingStation, 0, startElev }), new double[] { (double)entity.StartEasting, (double)entity.StartNorthing });
            End = new TextPoint2D(baseline.StationOffsetElevationToXYZ(new double[] { (double)entity.EndingStation, 0, endElev }), new double[] { (double)entity.EndEasting, (double)entity.EndNorthing });
            // This keeps the angle in the range 0 to under 360, so -90 becomes 270 and 450 becomes
            // 90.
            while (Dir < 0.0)
                Dir += 360.0;
            while (Dir >= 360.0)
                Dir -= 360.0;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// The direction of the line, in degrees
        /// </summary>
        [XmlAttribute("dir")]
        public double Dir { get; set; }

        #endregion Properties

        #region Methods

        public override double GetDirectionAtPoint(double station)
        {
            // The station argument is ignored because a line's direction is the same everywhere
            // along it.
            return Dir;
        }

        #endregion Methods
    }
}
