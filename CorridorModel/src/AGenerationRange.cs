using CorridorModel.Interfaces;
using System;
using System.Xml.Serialization;

namespace CorridorModel
{
	/// <summary>
	/// Abstract class defining generation and valid range.
	/// </summary>
	[System.Serializable, XmlType]
	public abstract class AGenerationRange : IGenerationRange
	{
		/// <summary>
		/// These attributes are repeated on the overrides in GenerationRange, because XmlSerializer
		/// reads the attributes declared there.
		/// </summary>
		[XmlAttribute("startG")]
		public abstract double GenerationStartStation { get; set; }
		[XmlAttribute("endG")]
		public abstract double GenerationEndStation { get; set; }
		
		[XmlAttribute("start")]
		public abstract double StartStation { get; set; }
		[XmlAttribute("end")]
		public abstract double EndStation { get; set; }

        /// <summary>
        /// This function sets both the active and the generation range.
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        public void SetRange(double start, double end)
        {
            // The chained assignment sets the active range and the generation range to the same
            // values.
            StartStation = GenerationStartStation = start;
            EndStation = GenerationEndStation = end;
        }

		/// <summary>
		/// This function returns start and end stationing of where it can reside in parent geometry if positives
		/// otherwise there in no intersection.
		/// </summary>
		/// <param name="parent"></param>
		/// <returns>start and end stationing of where it can reside in parent geometry if positives
		/// otherwise there in no intersection.
		/// </returns>
		public Tuple<double, double> GetGenerationScopeIntersection(IGenerationRange parent)
		{
			// The overlap is the larger start paired with the smaller end. If start exceeds end,
			// the ranges do not overlap. Example: parent 0–100 and this 80–150 give (80, 100),
			// while parent 0–50 and this 80–150 give (80, 50).
			return new Tuple<double, double>(Math.Max(parent.GenerationStartStation, GenerationStartStation),
				Math.Min(parent.GenerationEndStation, GenerationEndStation));
		}
	}
}
