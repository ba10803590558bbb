/*
 * Stores a station range of a corridor as a list of parts, where each part keeps its own station
 * ranges. The public AddPart either creates a part for a design shape or extends the last range of
 * the existing part with the same NameSideSegment, and always clamps stations to this region.
 * Equality compares the import flag and the four stations, then compares the parts pairwise in
 * list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CorridorModel.Interfaces;

namespace CorridorModel
{
	[System.Serializable, XmlType(nameof(Region))]
	public class Region: GenerationRange, IComparableStructure<Region>
	{
		public Region()
		{
			Import = true;
			// Starts with an empty list so AddPart and the comparisons can run without null
			// checks.
			Parts = new List<Part>();
		}

		[XmlAttribute("id")]
		public int Id { get; set; }

		[XmlAttribute]
		public string AssemblyId { get; set; }

		[XmlAttribute("import")]
		public bool Import { get; set; }

		[XmlAttribute("name")]
		public string Name { get; set; }

		[XmlIgnore]
		public string NameRange => Name + @": " + StartStation + @" - " + EndStation;

		[XmlAttribute("part")]
		public int Part { get; set; }

		[XmlIgnore]
		public string NamePart => Name + (Part == 0 ? string.Empty : @" " + Part);

		[XmlIgnore]
		public Alignment Alignment { get; internal set; }

		[XmlIgnore]
		internal string RegionIdBase => (Alignment != null ? Alignment.AlignmentId : string.Empty) + AssemblyId;

		[XmlIgnore]
		public string RegionId => RegionIdBase + @" (" + StartStation + @"-" + EndStation + @")";

		// collections
		[XmlElement(@"Part")]
		public List<Part> Parts { get; set; }

		// methods
		/// <summary>
		/// adds part to region or extends part range
		/// </summary>
		public void AddPart(DesignShape designShape, PartType type, int fColor, int bColor, bool import = true, double start = Double.NegativeInfinity, double end = Double.PositiveInfinity)
		{
			var part = Parts.FirstOrDefault(item => item.NameSideSegment == designShape.NameSideSegment);
			if (part == null) {
				AddPart(new Part(designShape) {
					Type = type,
					FillColorARGB = fColor,
					BorderColorARGB = bColor,
					Import = import,
					Region = this,
					Id = Parts.Count > 0 ? Parts.Max(item => item.Id) + 1 : 1
				}, start, end);
				return;
			}
			// For an existing part, start is ignored. Only the end of its last range can grow.
			var partRange = part.Ranges.Last();
			// Example: the region runs 100–500 and the last range ends at 300. end 450 makes it
			// 450, an infinite end makes it 500, and end 250 leaves it unchanged.
			if (partRange.EndStation < Math.Min(end, EndStation)) {
				partRange.EndStation = Math.Min(end, EndStation);
			}
			return;
		}

		internal void AddPart(Part part, double start = Double.NegativeInfinity, double end = Double.PositiveInfinity)
		{
			if (part.Ranges == null) {
				part.Ranges = new List<Range>();
			}
			Parts.Add(part);
			// A part that already has ranges keeps them as they are and is not clamped.
			if (part.Ranges.Count == 0) {
				var newRange = new Range {Parent = part};
				// With the default infinite bounds, the new range matches the region, for example
				// 100–500.
				newRange.SetRange(Math.Max(start, StartStation), Math.Min(end, EndStation));
				part.AddRange(newRange);
			}
		}

		public Part FindPart(Part reference)
		{
			return Parts.FirstOrDefault(item => item.NameSideSegment == reference.NameSideSegment);
		}

		/// <summary>
		/// The public AddPart sets Region on the parts it creates. Parts placed any other way need
		/// this call to point back to this region.
		/// </summary>
		public void ConnectParts()
		{
			foreach (var part in Parts) {
				part.Region = this;
			}
		}

		public override bool Equals(object obj)
		{
			return Equals(obj as Region);
		}

		public bool Equals(Region region)
		{
			if (region == null)
				return false;
			if (DifferentItem(region)) {
				return false;
			}
			if (DifferentDescendants(region)) {
				return false;
			}
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public bool DifferentItem(Region region)
		{
			// Id, Name, AssemblyId and Part are not compared.
			return Import != region.Import ||
				StartStation != region.StartStation ||
				EndStation != region.EndStation ||
				GenerationStartStation != region.GenerationStartStation ||
				GenerationEndStation != region.GenerationEndStation;
		}

		public bool DifferentDescendants(Region region)
		{
			// Parts are compared by position, so the same parts in a different order count as
			// different.
			if (Parts.Count == region.Parts.Count) {
				for (var i = 0; i < Parts.Count; i++) {
					if (!Parts[i].Equals(region.Parts[i]))
						return true;
				}
				return false;
			}
			return true;
		}
	}
}
