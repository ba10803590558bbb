/*
 * Computes the solids that trim road and deck at one end of the bridge. The constructor settles
 * the stations from the bent section and the start or end offsets. Init must then run with the
 * road, because it resolves the road section 0.5 beyond the superstructure end that both cutting
 * builders use. Each Init call appends to the two solid lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BrinoZa.Core
{
    public class BridgeEndCuttingGeometry
    {
        BentSection _section;
        bool _isStart;

        List<List<XYZ>> _roadCutting = new List<List<XYZ>>();
        List<List<XYZ>> _deckCutting = new List<List<XYZ>>();

        public List<List<XYZ>> RoadCuttingSolid => _roadCutting;
        public List<List<XYZ>> DeckCuttingSolid => _deckCutting;

        public double DeckStation { get; set; }
        public double RoadStation { get; set; }
        public double SuperStructureStation { get; set; }

        RoadSection _voidStartRoadSection;
        double _voidStartStation;

        public BridgeEndCuttingGeometry(BentSection section, bool isStart, BridgeDescriptor descriptor)
        {
            _section = section;
            _isStart = isStart;

            RoadStation = isStart ? section.Station - descriptor.SuperStructure.Road.Offset.Start
                                  : section.Station + descriptor.SuperStructure.Road.Offset.End;

            DeckStation = isStart ? section.Station - descriptor.SuperStructure.Deck.Offset.Start
                                  : section.Station + descriptor.SuperStructure.Deck.Offset.End;

            // For a skewed bent the outermost corner governs: at the start the smaller side
            // station, at the end the larger.
            var sectionDeck = isStart ? Math.Min(section.LeftPointStation, section.RightPointStation) - descriptor.SuperStructure.Deck.Offset.Start
                                      : Math.Max(section.LeftPointStation, section.RightPointStation) + descriptor.SuperStructure.Deck.Offset.End;

            // Example at the start: section station 100, side stations 98 and 102, deck offset 0.3
            // and road offset 0.5. These give road 99.5, deck 99.7 and section deck 97.7, so this
            // is 97.7 and the void starts at 97.2.
            SuperStructureStation = isStart ? Math.Min(sectionDeck, RoadStation) : Math.Max(sectionDeck, RoadStation);

            _voidStartStation = isStart ? SuperStructureStation - 0.5 : SuperStructureStation + 0.5;
        }

        public void Init(RoadPart roadPart, BridgeDescriptor descriptor)
        {
            _voidStartRoadSection = roadPart.GetRoadSectionUnrestricted(_voidStartStation);

            InitRoadCutting(roadPart, descriptor);
            InitDeckCutting(roadPart, descriptor);
        }

        internal void InitRoadCutting(RoadPart roadPart, BridgeDescriptor descriptor)
        {
            List<RoadSection> sections = new List<RoadSection>();
            // The road cutting is bounded by two cross sections, one at the void start and one at
            // the road station.
            sections.Add(_voidStartRoadSection);
            sections.Add(roadPart.GetRoadSectionUnrestricted(RoadStation));


            foreach (var section in sections)
            {
                var core = ShapeHelper.CreateRoad(descriptor.SuperStructure.Road, section.Core);
                var coords = ShapeHelper.GetSectionBoundingBox(core, section, 0.1, 0.1);
                _roadCutting.Add(coords);
            }
        }

        void InitDeckCutting(RoadPart roadPart, BridgeDescriptor descriptor)
        {
            var coords = new List<XYZ>();
            double cos = Math.Cos(_section.Angle);
            // Deck offsets are widened by a fifth and divided by the cosine of the section angle
            // to reach across a skewed bent. At angle 0, a left offset of 2 gives 2.4.
            double left = 1.2 * descriptor.SuperStructure.Deck.LeftOffset / cos;
            double right = 1.2 * descriptor.SuperStructure.Deck.RightOffset / cos;
            double leftDist = _section.LeftSideLength + left;
            double rightDist = _section.RightSideLength + right;

            var baseLinePoint = roadPart.BaseLine.Interpolate(DeckStation);
            var normal = _section.SectionNormal.Normalize();
            var a = baseLinePoint - normal * leftDist;
            var b = baseLinePoint + normal * rightDist;

            // The far end lies twice the larger side distance beyond the deck station, outward
            // from the bridge.
            double onCut = Math.Max(leftDist, rightDist) * 2;
            var farCutStation = _isStart ? DeckStation - onCut : DeckStation + onCut;

            var farCutSection = roadPart.GetRoadSectionUnrestricted(farCutStation);
            var core = ShapeHelper.CreateRoad(descriptor.SuperStructure.Road, farCutSection.Core);
            var deckShape = ShapeHelper.CreateDeckShape(descriptor.SuperStructure.Deck, farCutSection.Core, core.LowerBouds);
            // The far corners come from the extreme U values of the deck shape at the far section,
            // taken at V 0.
            var right2 = deckShape.Points.Max(p => p.U);
            var left2 = deckShape.Points.Min(p => p.U);
            var rightPoint = farCutSection.GetGlobalPoint(new UV(left2, 0));
            var leftPoint = farCutSection.GetGlobalPoint(new UV(right2, 0));

            var height = Math.Max(leftDist, rightDist);
            // All four corners are raised to the far section's centre elevation plus the larger
            // side distance.
            var z = farCutSection.GetGlobalPoint(new UV(0, 0)).Z + height;

            a.Z = z;
            rightPoint.Z = z;
            b.Z = z;
            leftPoint.Z = z;

            coords.Add(a);
            coords.Add(b);
            coords.Add(leftPoint);
            coords.Add(rightPoint);

            var topCoords = new List<XYZ>();
            var bottomCoords = new List<XYZ>();

            // The bottom ring sits below the top by that height plus half the void-start section's
            // Length, giving a prism over the four corners.
            var delta = new XYZ(0, 0, -_voidStartRoadSection.Length * 0.5 - height);
            foreach (var coord in coords)
            {
                topCoords.Add(coord);
                bottomCoords.Add(coord + delta);
            }

            _deckCutting.Add(topCoords);
            _deckCutting.Add(bottomCoords);
        }
    }
}
