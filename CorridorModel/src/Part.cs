/*
 * Describes one corridor part by name, side and segment, with its station span, display colors and
 * a list of generation ranges serialized as Range elements. The generation span is read from the
 * first and last range, and AddRange numbers ranges that cover only a piece of it. Shapes are not
 * stored but looked up through Region and its alignment's cross sections on each access.
 * ConnectRange has to run after loading from XML, because a range's Parent is not serialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

using CorridorModel.Interfaces;

namespace CorridorModel
{
    [Serializable]
    [XmlType("Part")]
    public class Part : ObjectWithNameSideSegment, IGenerationRangeInstance, IComparableStructure<Part>
    {
        protected int _instance;

        public Part()
        {
            Ranges = new List<Range>();
            _instance = -1;
        }

        /// <summary>
        /// Instance is not set here, so it stays at the field default 0, unlike the -1 set by the
        /// parameterless constructor.
        /// </summary>
        public Part(ObjectWithNameSideSegment reference):base(reference) 
        {
            Ranges = new List<Range>();
        }

        #region Properties

        [XmlAttribute]
        public int Id { get; set; }

        [XmlIgnore]
        public string FullName
        {
            get
            {
                return Type.ToString() + " - " + NameSideSegment;
            }
        }

        [XmlAttribute("import")]
        public bool Import { get; set; }

        [XmlAttribute("bARGB")]
        public int BorderColorARGB { get; set; }

        [XmlAttribute("fARGB")]
        public int FillColorARGB { get; set; }

        [XmlElement("Range")]
        public List<Range> Ranges { get; set; }

        [XmlAttribute]
        public PartType Type { get; set; }

        [XmlAttribute]
        public int Instance 
        {
            get { return _instance; }
            set { _instance = value; }
        }

        [XmlIgnore]
        public Region Region { get; internal set; }

        [XmlIgnore]
        public string PartId
        {
            get
            {
                return (Region != null ? Region.RegionId : string.Empty) + " " + Id.ToString();
            }
        }

        /// <summary>
        /// For each cross section of the region, yields the first shape whose NameSideSegment
        /// equals this part's; sections without one are skipped. The result is empty with no region
        /// or alignment. It is lazy, so it reflects the sections at enumeration time.
        /// </summary>
        [XmlIgnore]
        public IEnumerable<DesignShape> Shapes
        {
            get
            {
                if (Region == null)
                    return new DesignShape[0];

                if (Region.Alignment == null)
                    return new DesignShape[0];

                return Region.Alignment.CrossSections
                    .Where(section => section.Region == Region.Id)
                    .Select(section => section.DesignShapes.FirstOrDefault(shape => shape.NameSideSegment == NameSideSegment))
                    .Where(shape => shape != null);
            }
        }

        [XmlAttribute("start")]
        public double StartStation { get; set; }

        [XmlAttribute("end")]
        public double EndStation { get; set; }

        [XmlIgnore]
        public double Length { get { return EndStation - StartStation; } }

        /// <summary>
        /// Start of the first range, or NaN when there are none; in that case the setter does
        /// nothing.
        /// </summary>
        [XmlIgnore]
        public double GenerationStartStation
        {
            get
            {
                if (Ranges != null && Ranges.Count > 0)
                    return Ranges.First().GenerationStartStation;
                
                return double.NaN;
            }

            set
            {
                if (Ranges != null && Ranges.Count > 0)
                    Ranges.First().GenerationStartStation = value;
            }
        }

        /// <summary>
        /// Taken from the last range in list order, not the largest end.
        /// </summary>
        [XmlIgnore]
        public double GenerationEndStation
        {
            get
            {
                if (Ranges != null && Ranges.Count > 0)
                    return Ranges.Last().GenerationEndStation;
                
                return double.NaN;
            }

            set
            {
                if (Ranges != null && Ranges.Count > 0)
                    Ranges.Last().GenerationEndStation = value;
            }
        }

        /// <summary>
        /// NaN when there are no ranges.
        /// </summary>
        [XmlIgnore]
        public double GenerationLength
        {
            get { return GenerationEndStation - GenerationStartStation; }
        }

        #endregion

        #region Ranges

        /// <summary>
        /// Parent is not serialized, so this restores it after loading. It assigns the property
        /// rather than calling SetParent, which would run AddRange again.
        /// </summary>
        public void ConnectRange()
        {
            foreach (Range range in Ranges)
                range.Parent = this;
        }

        /// <summary>
        /// A lone range spanning exactly StartStation to EndStation is treated as the default and
        /// replaced. After adding, a range with Part 0 is numbered by its position when its bounds
        /// differ from the generation span, which now includes this range. Example: with one range
        /// 0–50 kept, adding 50–100 makes the span 0–100, so the new range gets Part 2. The range's
        /// Parent is not set here.
        /// </summary>
        public void AddRange(Range range)
        {
            if (range != null)
            {
                if (Ranges.Count == 1 && Ranges.First().GenerationStartStation == StartStation
                    && Ranges.Last().GenerationEndStation == EndStation)
                    Ranges.Clear();

                Ranges.Add(range);

                if (range.Part == 0 && (GenerationStartStation != range.GenerationStartStation || GenerationEndStation != range.GenerationEndStation))
                    range.Part = Ranges.Count;
            }
        }

        /// <summary>
        /// Matches on the combined name, side, segment and part suffix; returns null when none
        /// matches.
        /// </summary>
        public Range FindRange(Range reference)
        {
            return Ranges.FirstOrDefault((Range item) => item.NameSideSegmentPart == reference.NameSideSegmentPart);
        }

        #endregion

        #region GenerationStartStation, GenerationEndStation

        /// <summary>
        /// The overlap is (larger start, smaller end). No overlap gives a start above the end, as
        /// in 0–100 and 150–200 giving (150, 100). A NaN from a part without ranges passes through
        /// Math.Max and Math.Min.
        /// </summary>
        public Tuple<double, double> GetGenerationScopeIntersection(IGenerationRange parent)
        {
            return new Tuple<double, double>(
                Math.Max(parent.GenerationStartStation, this.GenerationStartStation),
                Math.Min(parent.GenerationEndStation, this.GenerationEndStation));
        }

        #endregion

        #region IComparableStructure<Part> Members

        public override bool Equals(object obj)
        {
            return Equals(obj as Part);
        }

        public bool Equals(Part part)
        {
            // If parameter is null return false.
            if (ReferenceEquals(part, null))
            {
                return false;
            }

            if (DifferentItem(part))
                return false;

            if (DifferentDescendants(part))
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Generation stations are compared with Equals, so two NaN values (no ranges on either
        /// side) count as the same, which != would not.
        /// </summary>
        public bool DifferentItem(Part part)
        {
            if (this.Import != part.Import)
                return true;
            
            if (this.StartStation != part.StartStation)
                return true;
            
            if (this.EndStation != part.EndStation)
                return true;
            
            if (!this.GenerationStartStation.Equals(part.GenerationStartStation))
                return true;
            
            if (!this.GenerationEndStation.Equals(part.GenerationEndStation))
                return true;

            return false;
        }

        /// <summary>
        /// Ranges are compared pairwise in list order.
        /// </summary>
        public bool DifferentDescendants(Part part)
        {
            if (this.Ranges.Count == part.Ranges.Count)
            {
                for (int i = 0; i < Ranges.Count; i++)
                    if (!Ranges[i].Equals(part.Ranges[i]))
                        return true;

                return false;
            }

            return true;
        }

        #endregion
    }
}
