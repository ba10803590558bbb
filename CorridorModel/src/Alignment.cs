using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace CorridorModel
{
    /// <summary>
    /// One baseline of a corridor: its horizontal geometry, profiles, cross sections, regions and
    /// feature lines.
    /// </summary>
    [Serializable]
    [XmlType("Alignment")]
    public class Alignment
    {
        /// <summary>
        /// ProfAlign.Type of the road (design) profile and of the ground profile.
        /// </summary>
        public const int WayProfileType = 0;
        public const int GroundProfileType = 1;

        public Alignment()
        {
            Intervals = new List<Interval>();
            Profile = new Profile();
            CrossSections = new List<CrossSection>();
            Regions = new List<Region>();
            FeatureLines = new List<FeatureLine>();
        }

        /// <summary>
        /// Shares the geometry, profile, sections, regions and feature lines of the source.
        /// </summary>
        public Alignment(Alignment source)
        {
            ID = source.ID;
            AlignmentId = source.AlignmentId;
            Name = source.Name;
            Description = source.Description;
            StationStart = source.StationStart;
            StationEnd = source.StationEnd;
            Intervals = source.Intervals;
            Profile = source.Profile;
            CrossSections = source.CrossSections;
            Regions = source.Regions;
            FeatureLines = source.FeatureLines;
            Roadway = source.Roadway;
        }

        /// <summary>Identifier of the baseline in its corridor.</summary>
        [XmlAttribute("id")]
        public string ID { get; set; }

        /// <summary>Identifier of the drawing's alignment the baseline follows.</summary>
        [XmlAttribute("alignmentId")]
        public string AlignmentId { get; set; }

        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("desc")]
        public string Description { get; set; }

        [XmlAttribute("staStart")]
        public double StationStart { get; set; }

        [XmlAttribute("staEnd")]
        public double StationEnd { get; set; }

        [XmlArray("CoordGeom")]
        [XmlArrayItem("Line", typeof(Line))]
        [XmlArrayItem("Curve", typeof(Curve))]
        [XmlArrayItem("Spiral", typeof(Spiral))]
        public List<Interval> Intervals { get; set; }

        [XmlElement("Profile")]
        public Profile Profile { get; set; }

        [XmlArray("CrossSects")]
        [XmlArrayItem("CrossSect")]
        public List<CrossSection> CrossSections { get; set; }

        [XmlArray("Regions")]
        [XmlArrayItem("Region")]
        public List<Region> Regions { get; set; }

        [XmlArray("FeatureLines")]
        [XmlArrayItem("FeatureLine")]
        public List<FeatureLine> FeatureLines { get; set; }

        [XmlIgnore]
        public Roadway Roadway { get; internal set; }

        [XmlIgnore]
        public ProfAlign WayProfile
        {
            get { return Profile.CoreCollection.FirstOrDefault(item => item.Type == WayProfileType); }
        }

        [XmlIgnore]
        public ProfAlign GroundProfile
        {
            get { return Profile.CoreCollection.FirstOrDefault(item => item.Type == GroundProfileType); }
        }

        /// <summary>
        /// Adds a region and links it to this alignment.
        /// </summary>
        public void AddRegion(Region region)
        {
            region.Alignment = this;
            Regions.Add(region);
        }

        public IEnumerable<string> GetPointCodes(Side side)
        {
            return CrossSections.SelectMany(item => item.GetPointCodes(side)).Distinct();
        }

        public IEnumerable<string> GetPointCodes(Side side, int regionId)
        {
            return CrossSections.Where(item => item.Region == regionId).SelectMany(item => item.GetPointCodes(side)).Distinct();
        }

        /// <summary>
        /// Centre of the box around the section points in the station range; the origin when no
        /// section lies in it.
        /// </summary>
        public Point3D GeometricCenterInRange(double startStation = double.NegativeInfinity, double endStation = double.PositiveInfinity)
        {
            return Model.BoxCenter(CrossSections.Where(item => item.Station >= startStation && item.Station <= endStation));
        }

        /// <summary>
        /// Keeps the first section of each station, so that stations strictly grow along the list.
        /// </summary>
        public void RemoveSameSections()
        {
            var stations = new HashSet<double>();
            CrossSections.RemoveAll(item => !stations.Add(item.Station));
        }

        public void Transform(GeometryTransformations transformations)
        {
            StationStart *= transformations.ScaleFactor;
            StationEnd *= transformations.ScaleFactor;

            foreach (var interval in Intervals)
                interval.Transform(transformations);

            foreach (var profAlign in Profile.CoreCollection)
                profAlign.Transform(transformations);

            foreach (var section in CrossSections)
                section.Transform(transformations);

            foreach (var region in Regions)
            {
                region.StartStation *= transformations.ScaleFactor;
                region.EndStation *= transformations.ScaleFactor;
                region.GenerationStartStation *= transformations.ScaleFactor;
                region.GenerationEndStation *= transformations.ScaleFactor;
            }

            foreach (var featureLine in FeatureLines)
                foreach (var point in featureLine.Points)
                    point.Transform(transformations, false);
        }

        /// <summary>
        /// Restores the links that are not written to XML: regions to this alignment, parts to
        /// their region, ranges to their part, shapes to their section.
        /// </summary>
        internal void Connect()
        {
            foreach (var region in Regions)
            {
                region.Alignment = this;
                region.ConnectParts();
                foreach (var part in region.Parts)
                    part.ConnectRange();
            }
            foreach (var section in CrossSections)
                section.ConnectShapes();
        }
    }
}
