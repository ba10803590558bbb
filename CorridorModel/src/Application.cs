/*
 * Carries descriptive data about an application as attributes of an Application XML element; each
 * property maps to one attribute and the class has no behavior.
 */
using System;

using CorridorModel.Interfaces;
using System.Xml.Serialization;

namespace CorridorModel
{
	/// <summary>
	/// <para/> element in Lamd linkage
	/// </summary>
	[System.Serializable, XmlType("Application")]
	public class Application
	{
		[XmlAttribute("version")]
		public string Version { get; set; }
		[XmlAttribute("desc")]
		public string Description { get; set; }
		[XmlAttribute("name")]
		public string Name { get; set; }
		/// <summary>
		/// Because this is a DateTime, XmlSerializer writes and reads it in its standard date-time
		/// text form, not as free text.
		/// </summary>
		[XmlAttribute("timeStamp")]
		public DateTime TimeStamp { get; set; }
		[XmlAttribute("manufacturerURL")]
		public string ManufacturerURL { get; set; }
		[XmlAttribute("manufacturer")]
		public string Manufacturer { get; set; }
	}
}
