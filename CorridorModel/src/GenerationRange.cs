/*
 * Gives the abstract station properties plain backing fields, so the generation range and the
 * active range are stored independently until SetRange writes both. A further abstract subclass
 * adds an instance number that serializes as the "i" attribute.
 */
using CorridorModel.Interfaces;
using System;
using System.Xml.Serialization;

namespace CorridorModel
{
	/// <summary>
	/// Class defining generation and valid range.
	/// </summary>
	[System.Serializable, XmlType]
	public abstract class GenerationRange : AGenerationRange
	{
		protected double _genStart;
		protected double _genEnd;
		protected double _start;
		protected double _end;

		/// <summary>
		/// The overrides repeat the base attribute names, so the XML keeps startG, endG, start and
		/// end.
		/// </summary>
		[XmlAttribute("startG")]
		public override double GenerationStartStation
		{
			get { return _genStart; }
			set { _genStart = value; }
		}

		[XmlAttribute("endG")]
		public override double GenerationEndStation
		{
			get { return _genEnd; }
			set { _genEnd = value; }
		}
		
		[XmlAttribute("start")]
		public override double StartStation
		{
			get { return _start; }
			set { _start = value; }
		}
		
		[XmlAttribute("end")]
		public override double EndStation
		{
			get { return _end; }
			set { _end = value; }
		}
	}
	
	/// <summary>
	/// Class defining generation and valid range and instance number.
	/// </summary>
	[System.Serializable, XmlType]
	public abstract class GenerationRangeInstance : GenerationRange, IGenerationRangeInstance
	{
		protected int _instance;

		protected GenerationRangeInstance()
		{
			// An instance starts at -1 and keeps it until a caller or the deserializer sets the
			// "i" attribute.
			_instance = -1;
		}
		
		[XmlAttribute("i")]
		public int Instance
		{
			get { return _instance; }
			set { _instance = value; }
		}
	}
}
