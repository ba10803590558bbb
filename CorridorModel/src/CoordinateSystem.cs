/*
 * Holds coordinate-system reference data as string attributes of a CoordinateSystem XML element,
 * with no checks or conversion.
 */
using CorridorModel.Interfaces;
using System.Xml.Serialization;

namespace CorridorModel
{
	/// <summary>
	/// Description of CoordinateSystem.
	/// </summary>
	[System.Serializable, XmlType("CoordinateSystem")]
	public class CoordinateSystem
	{
		[XmlAttribute("fileLocation")]
		public string FileLocation { get; set; }
		[XmlAttribute("horizontalCoordinateSystemName")]
		public string HorizontalCoordinateSystemName { get; set; }
		[XmlAttribute("horizontalDatum")]
		public string HorizontalDatum { get; set; }
		[XmlAttribute("ogcWktCode")]
		public string OgcWktCode { get; set; }
		/// <summary>
		/// The EPSG code is kept as a string, so serialization does not check that it is numeric.
		/// </summary>
		[XmlAttribute("epsgCode")]
		public string EpsgCode { get; set; }
		[XmlAttribute("desc")]
		public string Description { get; set; }
	}
}
