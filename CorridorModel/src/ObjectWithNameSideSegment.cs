using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// Description of Feature.
    /// </summary>
    [System.Serializable, XmlType]
    public abstract class ObjectWithNameSideSegment
    {
		public ObjectWithNameSideSegment() { }
		/// <summary>
		/// This copies the label fields only. A null reference throws NullReferenceException.
		/// </summary>
		public ObjectWithNameSideSegment(ObjectWithNameSideSegment reference)
		{
			Name = reference.Name;
			Side = reference.Side;
			Segment = reference.Segment;
		}

		#region Properties

		[XmlAttribute("name")]
		public string Name { get; set; }
		/// <summary>
		/// relative side
		/// </summary>
		[XmlAttribute("side")]
		public Side Side { get; set; }
		[XmlIgnore]
		public string NameSide
		{
			// This uses the enum name of Side. Example: Name "Edge" with Side Left gives "Edge
			// Left".
			get { return this.Name + " " + this.Side.ToString(); }
		}
		/// <summary>
		/// used to identify disjointed featues. Segment > 0 gives the name of the segment.
		/// </summary>
		[XmlAttribute("s")]
		public int Segment { get; set; }
		[XmlIgnore]
		public string NameSideSegment
		{
			get { return NameSide + SegmentName; }
		}
		/// <summary>
		/// Returns empty string is Segment == 0, 
		/// otherwise returns segment name (" s" + Segment.ToString())
		/// </summary>
		[XmlIgnore]
		public string SegmentName
		{
			get
			{
				// A zero segment adds nothing to the label. Example: Segment 3 gives " s3", so the
				// full label becomes "Edge Left s3".
				if (Segment == 0)
					return string.Empty;
				else
					return " s" + Segment.ToString();
			}
		}
		
		#endregion
    }
}
