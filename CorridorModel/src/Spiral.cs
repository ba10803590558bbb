/*
 * Holds one spiral element of an alignment: tangent lengths, total X and Y, start and end radii,
 * direction, rotation sense, type and three points, each written as XML attributes or elements.
 * The copy constructor and the three-argument constructor both chain to the parameterless one
 * before assigning anything. The three-argument constructor reads late-bound entity, baseline and
 * profile objects and converts the entity's stations into points.
 */
using System;
using System.Xml.Serialization;

namespace CorridorModel
{
    [Serializable]
    [XmlTypeAttribute("Spiral")]
    public class Spiral : Interval
	{
		public Spiral()
		{
            // Three empty slots are created because PI reads and writes index 2, so the list must
            // hold three entries before that setter runs.
            _points = new System.Collections.Generic.List<TextPoint2D>(3);
            _points.Add(new TextPoint2D());
            _points.Add(new TextPoint2D());
            _points.Add(new TextPoint2D());
		}
		public Spiral(Spiral entity) : this()
		{
			// Copy constructor
			// Use like this --> Spiral spiralCopy = new Spiral(spiral)
			// The points are copied, so transforming the copy leaves the source's points alone
			Length = entity.Length;
			TanShort = entity.TanShort;
			TanLong = entity.TanLong;
			TotalX = entity.TotalX;
			TotalY = entity.TotalY;
            Dir = entity.Dir;
			RadiusStart = entity.RadiusStart;
			RadiusEnd = entity.RadiusEnd;
			Rot = entity.Rot;
			SpiType = entity.SpiType;
			Start = new TextPoint2D(entity.Start);
			End = new TextPoint2D(entity.End);
			PI = new TextPoint2D(entity.PI);
		}
		public Spiral(dynamic entity, dynamic baseline, dynamic profile) : this()
		{
			Length = entity.Length;
            TanShort = entity.ShortTangent;
            TanLong = entity.LongTangent;
			TotalX = entity.TotalX;
		    TotalY = entity.TotalY;
            // Direction is converted from radians to degrees here and wrapped into the range 0 to
            // under 360 by the loops below. For example, -π/2 becomes -90, then 270.
            Dir = entity.Direction * 180.0 / Math.PI;
			RadiusStart = entity.RadiusIn;
			RadiusEnd = entity.RadiusOut;
			// Only a Direction of exactly zero gives "ccw"; any other value gives "cw".
			Rot = entity.Direction == 0 ? "ccw" : "cw";
			SpiType = entity.SpiralType.ToString();
            // Each point is found at offset 0 from the baseline, at the profile elevation for that
            // station.
            dynamic startXYZ = baseline.StationOffsetElevationToXYZ(new double[] { entity.StartingStation, 0, profile.ElevationAt(entity.StartingStation) });
            dynamic endXYZ = baseline.StationOffsetElevationToXYZ(new double[] { entity.EndingStation, 0, profile.ElevationAt(entity.EndingStation) });
            dynamic pC = baseline.StationOffsetElevationToXYZ(new double[] { entity.SPIStation, 0, profile.ElevationAt(entity.SPIStation) });
            Start = new TextPoint2D(startXYZ, new double[] { entity.StartEasting, entity.StartNorthing });
            End = new TextPoint2D(endXYZ, new double[] { entity.EndEasting, entity.EndNorthing });
            PI = new TextPoint2D(pC, new double[] { entity.PIEasting, entity.PINorthing });
            while (Dir < 0)
            { Dir += 360.0; }
            while (Dir >= 360.0)
            { Dir -= 360.0; }
		}
		[System.Xml.Serialization.XmlAttribute("tanShort")]
		public double TanShort
		{
			get;
			set;
		}
        [System.Xml.Serialization.XmlAttribute("tanLong")]
		public double TanLong
		{
			get;
			set;
		}
		[System.Xml.Serialization.XmlAttribute("totalX")]
		public double TotalX
		{
			get;
			set;
		}
        [System.Xml.Serialization.XmlAttribute("totalY")]
		public double TotalY
		{
			get;
			set;
		}
		/// <summary>
		/// Serialized under the name "theta". The copy constructor copies it without wrapping.
		/// </summary>
		[System.Xml.Serialization.XmlAttribute("theta")]
		public double Dir
		{
			get;
			set;
		}
		[System.Xml.Serialization.XmlAttribute("radiusStart")]
		public double RadiusStart
		{
			get;
			set;
		}
		[System.Xml.Serialization.XmlAttribute("radiusEnd")]
		public double RadiusEnd
		{
			get;
			set;
		}
        [System.Xml.Serialization.XmlAttribute("rot")]
		public string Rot
		{
			get;
			set;
		}
        [System.Xml.Serialization.XmlAttribute("spiType")]
		public string SpiType
		{
			get;
			set;
		}
        [System.Xml.Serialization.XmlElement("PI")]
        public TextPoint2D PI
        {
            get { return _points[2]; }
            set { _points[2] = value; }
        }

        /// <summary>
        /// Returns 0 for every station; the argument is not read.
        /// </summary>
        public override double GetDirectionAtPoint(double station)
        {
            return 0;
        }

    }
}
