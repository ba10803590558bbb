/*
 * Models one stretch of road between the first and last stations of its base line, from left, base
 * and right feature lines plus an elevation set. Cross sections (RoadSection) and bent sections
 * (BentSection) are cut at stations, singly or as evenly spaced runs, and the road, deck and
 * barrier shapes from a SuperStructureDescriptor are then added to them. GenerateSections fills
 * the shared _roadSections list, which BridgeRoadSections, FillSections(desc), ShapeNames and
 * Scale read, so it has to run before those give anything. Bents collect in _piers, which the pier
 * generators clear and refill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BrinoZa.Core
{
    public class RoadPart : INotifyPropertyChanged
    {
        /// <summary>
        /// Tolerance for station checks: a station outside the part by at most this much is snapped
        /// to the nearer end instead of being rejected.
        /// </summary>
        internal static double Precision = 0.000000001;

        /// <summary>
        /// Starts empty in the constructor and is cleared and refilled by GenerateSections.
        /// </summary>
        protected List<RoadSection> _roadSections;

        /// <summary>
        /// Stays null until Piers or InitPiers first creates it.
        /// </summary>
        protected List<BentSection> _piers;

        /// <summary>
        /// While null, Name builds a text from the stations.
        /// </summary>
        protected string _name;

        protected FeatureLine _baseLine;

        protected FeatureLine _leftEdge;

        protected FeatureLine _rightEdge;

        protected ElevationSet _elevations;

        public XYZ OriginPoint { get; set; }

        /// <summary>
        /// Set in the constructor from the first and last base-line stations.
        /// </summary>
        public double StartSection { get; set; }

        public double EndSection { get; set; }

        /// <summary>
        /// Set in the constructor as inset points from both ends; bridge ranges are measured from
        /// these.
        /// </summary>
        public double StartAbutmentStation { get; set; }

        public double EndAbutmentStation { get; set; }

        public FeatureLine LeftLine
        {
            get { return _leftEdge; }
        }

        public FeatureLine BaseLine
        {
            get { return _baseLine; }
        }

        public FeatureLine RightLine
        {
            get { return _rightEdge; }
        }

        public ElevationSet Elevations
        {
            get { return _elevations; }
        }

        public double Length
        {
            get { return EndSection - StartSection; }
        }

        public double AbutmentDistance
        {
            get { return EndAbutmentStation - StartAbutmentStation; }
        }

        
        public string Name
        {
            get
            {
                // The text is built once and then cached, so later changes to StartSection or
                // EndSection leave it as is; stations 0 and 100 give "0-100", and setting Name to
                // null makes the next read rebuild it.
                if(_name == null)
                {
                    _name = StartSection.ToString() + "-" + EndSection.ToString();
                }
                return _name;
            }
            set { _name = value; }
        }

        public RoadPart(FeatureLine left, FeatureLine baseLine, FeatureLine right, ElevationSet elevations)
        {
            _leftEdge = left;
            _baseLine = baseLine;
            _rightEdge = right;
            _elevations = elevations;

            

            // The base line needs at least one station, since First and Last throw on an empty
            // sequence.
            StartSection = baseLine.Stations.First();
            EndSection = baseLine.Stations.Last();
            // Abutments sit a quarter of the length in, but at most 20 units: length 100 gives
            // min(25, 20) = 20, so abutments at 20 and 80; length 40 gives 10, so abutments at 10
            // and 30.
            var d = Math.Min(Length * 0.25, 20);
            StartAbutmentStation = StartSection + d; 
            EndAbutmentStation = EndSection - d;

            _roadSections = new List<RoadSection>();

        }

        /// <summary>
        /// Accepts any station in the closed range [StartSection, EndSection]; one just outside
        /// within Precision is replaced by the exact end, and anything farther out throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public RoadSection GetRoadSection(double station)
        {
            if (station >= StartSection && station <= EndSection)
            {
                return GetRoadSectionUnrestricted(station);
            }
            else
            {
                if (Math.Abs(StartSection - station) <= Precision)
                {
                    return GetRoadSectionUnrestricted(StartSection);
                }
                else if (Math.Abs(station - EndSection) <= Precision)
                {
                    return GetRoadSectionUnrestricted(EndSection);
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Does no range check, so callers can cut sections past the part's ends, as abutment and
        /// offset ranges do.
        /// </summary>
        public RoadSection GetRoadSectionUnrestricted(double station)
        { 
            return new RoadSection(this, station, true);
        }

        /// <summary>
        /// Appends the new bent to Piers; the overload below inserts it at position i instead, and
        /// List.Insert throws if i is outside 0..Count.
        /// </summary>
        public BentSection GetBentSection(double station, double skewAngle)
        {
            var bent = CreateBentSection(station, skewAngle);

            Piers.Add(bent);

            return bent;
        }

        public BentSection GetBentSection(double station, double skewAngle, int i)
        {
            var bent = CreateBentSection(station, skewAngle);

            Piers.Insert(i, bent);

            return bent;
        }

        /// <summary>
        /// Uses the same range rule and Precision snap as GetRoadSection, so bents can never lie
        /// outside the part.
        /// </summary>
        protected BentSection CreateBentSection(double station, double skewAngle)
        {
            if (station >= StartSection && station <= EndSection)
            {
                return new BentSection(this, station, skewAngle);
            }
            else
            {
                if (Math.Abs(StartSection - station) <= Precision)
                {
                    return new BentSection(this, StartSection, skewAngle);
                }
                else if (Math.Abs(station - EndSection) <= Precision)
                {
                    return new BentSection(this, EndSection, skewAngle);
                }
                else
                {
                    throw new ArgumentOutOfRangeException();
                }
            }
        }

        public List<RoadSection> RoadSections
        {
            get { return _roadSections; }
            protected set { _roadSections = value; }
        }

        public List<RoadSection> BridgeRoadSections
        {
            get
            {
                // Keeps stored sections strictly between the abutment stations and brackets them
                // with new sections built exactly at both abutments, so a stored section at an
                // abutment is not listed twice; each read builds a new list, so changing it leaves
                // _roadSections untouched.
                var peers = _roadSections.Where(item => item.Station > StartAbutmentStation && item.Station < EndAbutmentStation).ToList();
                peers.Insert(0, GetRoadSectionUnrestricted(StartAbutmentStation));
                peers.Add(GetRoadSectionUnrestricted(EndAbutmentStation));
                return peers;
            }
        }

        public List<BentSection> Piers
        {
            // The list is made on first use, so a bent can be added before any piers were generated.
            get
            {
                if (_piers == null)
                {
                    _piers = new List<BentSection>();
                }
                return _piers;
            }
            protected set { _piers = value; }
        }

        
        public String DisplayUnit { get; set; }

        
        public String ModelUnit { get; set; }

        private void InitSections()
        {           
            if (_roadSections == null)
            {
                _roadSections = new List<RoadSection>();
            }
            else
            {
                _roadSections.Clear();
            }
        }

        public void GenerateSections(double distance, double startSection, double endSection)
        {
            // Earlier sections are discarded, so each call replaces the whole set.
            InitSections();

            double length = endSection - startSection;
            // Spacing is shrunk to divide the range evenly: length 100 and distance 30 give
            // ceil(3.33) = 4 intervals of 25.
            double numberOfSections = Math.Ceiling(length / distance);
            double realDistance = length / numberOfSections; 

            // The end is pushed out by 1% of a step, so rounding drift in the running sum still
            // lets the last station in; the example above yields 0, 25, 50, 75 and 100, and a last
            // station a hair past the end is snapped back by GetRoadSection.
            endSection += realDistance * 0.01;
            double currentSection = startSection;

            do
            {
                _roadSections.Add(GetRoadSection(currentSection));
                currentSection += realDistance;
            }
            while (currentSection < endSection);
        }

        /// <summary>
        /// Builds an edge line from the left or right points of the current sections only when that
        /// edge is null or has no stations, so it relies on _roadSections having been generated.
        /// </summary>
        private void FillMissingFeatureLines()
        {
            if (_leftEdge == null || _leftEdge.Stations.Count == 0)
            {
                _leftEdge = new FeatureLine(
                    _roadSections.Select(item => item.Station).ToArray(),
                    _roadSections.Select(item => item.LeftPoint.X).ToArray(),
                    _roadSections.Select(item => item.LeftPoint.Y).ToArray(),
                    _roadSections.Select(item => item.LeftPoint.Z).ToArray()
                    );
            }
            if (_rightEdge == null || _rightEdge.Stations.Count == 0)
            {
                _rightEdge = new FeatureLine(
                    _roadSections.Select(item => item.Station).ToArray(),
                    _roadSections.Select(item => item.RightPoint.X).ToArray(),
                    _roadSections.Select(item => item.RightPoint.Y).ToArray(),
                    _roadSections.Select(item => item.RightPoint.Z).ToArray()
                    );
            }
        }

        /// <summary>
        /// Returns a new list without storing it and without range checks: number 4 from 0 to 100
        /// gives stations 0, 25, 50, 75 and 100, and number below 1 gives just the two ends.
        /// </summary>
        internal List<RoadSection> GenerateRoadSections(int number, double startSection, double endSection)
        {
            List<RoadSection> list = new List<RoadSection>();
            if (number < 1)
            {                
                list.Add(GetRoadSectionUnrestricted(startSection));
                list.Add(GetRoadSectionUnrestricted(endSection));
                return list;
            }
            double distance = (endSection - startSection) / (number);
            // The same 1% nudge as in GenerateSections, so the end station is included despite
            // rounding.
            endSection += distance * 0.01;
            double currentSection = startSection;
            do
            {
                list.Add(GetRoadSectionUnrestricted(currentSection));
                currentSection += distance;
            }
            while (currentSection < endSection);
            return list;
        }

        private void InitPiers()
        {
            if (_piers == null)
            {
                _piers = new List<BentSection>();
            }
            else
            {
                _piers.Clear();
            }
        }

        /// <summary>
        /// Span count is the rounded ratio, and spans are then stretched to fit exactly: length 100
        /// and distance 30 give round(3.33) = 3 spans of 33.33, so bents at 0, 33.33, 66.67 and
        /// 100.
        /// </summary>
        public List<BentSection> GenerateDefaultPiersSectionsDistance(double distanceBetweenStations, double totalLength, double startStation, double angle = 0)
        {
            InitPiers();
            int count = (int)Math.Round(totalLength / distanceBetweenStations, 0);
            double stationDistance = totalLength / count;
            // One bent more than spans, so both ends get a bent; each goes through GetBentSection
            // and so throws if it falls outside the part.
            for (int i = 0; i <= count; i++)
            {
                GetBentSection(startStation, angle);
                startStation += stationDistance;
            }
            // This is the live pier list, not a copy.
            return _piers;
        }

        /// <summary>
        /// Places numberOfSpans + 1 evenly spaced bents, with earlier ones cleared first.
        /// </summary>
        public List<BentSection> GenerateDefaultPiersSectionsCount(int numberOfSpans, double totalLength, double startStation, double angle = 0)
        {
            InitPiers();
            double stationDistance = totalLength / numberOfSpans;
            for (int i = 0; i <= numberOfSpans; i++)
            {
                GetBentSection(startStation, angle);
                startStation += stationDistance;
            }
            return _piers;
        }

        /// <summary>
        /// Spreads the spans over the whole part, from StartSection.
        /// </summary>
        public List<BentSection> GenerateDefaultPiersSectionsCount(int numberOfSpans, double angle = 0)
        {
            return GenerateDefaultPiersSectionsCount(numberOfSpans, Length, StartSection, angle);
        }

        

        /// <summary>
        /// Adds a road shape and a deck shape to every stored section; the deck is built under the
        /// road's lower bounds, so the road must be made first.
        /// </summary>
        public void FillSections(SuperStructureDescriptor desc)
        {
            foreach (var s in _roadSections)
            {
                var road = ShapeHelper.CreateRoad(desc.Road, s.Core);
                s.Shapes.Add(road);
                var deck = ShapeHelper.CreateDeckShape(desc.Deck, s.Core, road.LowerBouds);
                s.Shapes.Add(deck);
            }
        }

        public void FillSections(
            IEnumerable<RoadSection> sectionsSource,
            SuperStructureDescriptor desc,
            SectionShapeCategory category)
        {
            foreach (var s in sectionsSource)
            {
                // Road and deck are always built, even when their flags are not set, because the
                // deck needs the road's lower bounds and barriers need the deck's upper bounds;
                // the flags only decide what is added to the section.
                var road = ShapeHelper.CreateRoad(desc.Road, s.Core);
                if ((category & SectionShapeCategory.Road) == SectionShapeCategory.Road)
                {
                    s.Shapes.Add(road);
                }                
                var deck = ShapeHelper.CreateDeckShape(desc.Deck, s.Core, road.LowerBouds);
                if ((category & SectionShapeCategory.Deck) == SectionShapeCategory.Deck)
                {
                    s.Shapes.Add(deck);
                }
                // Barrier work runs only when the category's numeric value is at least 0x100.
                if ((int)category >= 0x100)
                {
                    var count = desc.Barriers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        SectionShape barrier = null;
                        // Only the first barrier descriptor is used as the left barrier and the
                        // last as the right; any in between are skipped, and with a single barrier
                        // only the left one is tried.
                        if (i == 0)
                        {
                            if ((category & SectionShapeCategory.LeftBarrier) == SectionShapeCategory.LeftBarrier)
                            {
                                barrier = ShapeHelper.CreateLeftBarrier(desc.Barriers[i], s.Core, deck.UpperBouds);
                            }
                        }
                        else if (i == count - 1)
                        {
                            if ((category & SectionShapeCategory.RightBarrier) == SectionShapeCategory.RightBarrier)
                            {
                                barrier = ShapeHelper.CreateRightBarrier(desc.Barriers[i], s.Core, deck.UpperBouds);
                            }
                        }
                        if (barrier != null)
                        {
                            s.Shapes.Add(barrier);
                        }
                    }
                }
            }
        }

        public List<RoadSection> GetFilledSection(SuperStructureDescriptor desc, SectionShapeCategory category, double startStation, double endStation, int numberOfFrames)
        {
            // Sections are cut with GenerateRoadSections, so the range may reach past the part's
            // ends.
            var peers = GenerateRoadSections(numberOfFrames, startStation, endStation);
            FillSections(peers, desc, category);
            return peers;
        }

        public List<RoadSection> GetFilledSection(SuperStructureDescriptor desc, SectionShapeCategory category, double startStation, double endStation, double density)
        {
            // The frame count is the span divided by the density, rounded up: 0 to 95 at density
            // 10 gives 10 frames 9.5 apart; Abs lets the range run in either direction.
            var peers = GenerateRoadSections((int)Math.Ceiling(Math.Abs((endStation - startStation) / density)), startStation, endStation);
            FillSections(peers, desc, category);
            return peers;
        }

        public List<RoadSection> GetFilledSection(SuperStructureDescriptor desc, SectionShapeCategory category, int numberOfFrames = 20)
        {
            // The range is widened past the abutments by the chosen shape's offsets: the start
            // offset is subtracted and the end offset added.
            var startStation = StartAbutmentStation - desc.GetShape(category).Offset.Start;
            var endStation = EndAbutmentStation + desc.GetShape(category).Offset.End;
            return GetFilledSection(desc, category, startStation, endStation, numberOfFrames);
        }

        public List<RoadSection> GetFilledSection(SuperStructureDescriptor desc, SectionShapeCategory category, double density)
        {
            var startStation = StartAbutmentStation - desc.GetShape(category).Offset.Start;
            var endStation = EndAbutmentStation + desc.GetShape(category).Offset.End;
            return GetFilledSection(desc, category, startStation, endStation, density);
        }

        public IEnumerable<String> ShapeNames
        {
            get { return _roadSections.ShapeNames(); }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        internal List<List<XYZ>> CalculateAbutmentUpperCuttingSolid(SubStructureDescriptor.PierNode node, BridgeDescriptor descriptor, double upperLevel)
        {
            // Only abutment nodes get cutting solids; any other descriptor returns null.
            var abutmentDesc = node.Descriptor as AbutmentDescriptor;
            if (abutmentDesc != null)
            {
                var result = new List<List<XYZ>>();
                // With wings the reach is the wider side plus the wingwall length plus 0.1,
                // otherwise the wider side plus 2; widths 5 and 6 with a wingwall of 3 give 9.1.
                var wingsDistance = (abutmentDesc.Wings != null) ? (Math.Max(abutmentDesc.LeftWidth, abutmentDesc.RightWidth) + abutmentDesc.Wings.WingwallLength + 0.1) : Math.Max(abutmentDesc.LeftWidth, abutmentDesc.RightWidth) + 2;
                var halfLength = wingsDistance > 2.0 ? wingsDistance : 2.0;
                var stationPoint = node.Bent.Station;
                // One section on each side of the bent, halfLength away, built without range
                // checks since they can fall beyond the part.
                var sections = new RoadSection[] { GetRoadSectionUnrestricted(stationPoint - halfLength), GetRoadSectionUnrestricted(stationPoint + halfLength) };
                if (sections.Length > 1)
                {
                    // Each side gives its own point lists, added as the first and second entries
                    // of the result.
                    var leftPart = ShapeHelper.CreateUpperAbutmentCutting(descriptor.SuperStructure, sections.First(), halfLength, upperLevel);
                    result.Add(leftPart);
                    leftPart = ShapeHelper.CreateUpperAbutmentCutting(descriptor.SuperStructure, sections.Last(), halfLength, upperLevel);
                    result.Add(leftPart);
                }
                return result;
            }
            return null;
        }

        public void Scale(double scale)
        {
            // OriginPoint is left alone when null; the three feature lines and the elevation set
            // are scaled without null checks.
            if (OriginPoint != null)
            {
                OriginPoint *= scale;
            }
            StartSection *= scale;
            EndSection *= scale;
            StartAbutmentStation *= scale;
            EndAbutmentStation *= scale;
            BaseLine.Scale(scale);
            LeftLine.Scale(scale);
            RightLine.Scale(scale);
            Elevations.Scale(scale);
            // Stored sections are scaled in place too, so they stay in step with the scaled
            // stations.
            if (_roadSections != null)
            {
                foreach (var section in _roadSections)
                {
                    section.Scale(scale);
                }
            }
        }

        public void PrepareCuttings(BridgeDescriptor descriptor)
        {
        }
    }
}
