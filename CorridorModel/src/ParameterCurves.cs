/*
 * Curve elements for a vertical alignment: ParaCurve adds a curve length to a TextPoint2D,
 * CircCurve adds a radius, and AsymCurve adds nothing further.
 */
using System;

using System.Xml.Serialization;

namespace CorridorModel
{
	[Serializable()]
	public class AsymCurve : ParaCurve 
	{
		public AsymCurve() : base() { }
	}
	[Serializable()]
	public class CircCurve : ParaCurve
	{
		[XmlAttribute("radius")]
		public double Radius { get; set; }
		public CircCurve() : base() { }

	}
	[Serializable()]
	public class ParaCurve : TextPoint2D
	{
		[XmlAttribute("length")]
		public double CurveLength { get; set; }
		public ParaCurve() : base() { }
	}	

}
