/*
 * Checks cross sections cut from the TestRoad part: filled sections with road and deck shapes at
 * evenly spread stations, and how stations are generated and looked up near the part's end at 100.
 */
using System;
using System.Linq;
using BrinoZa.Core;
using Xunit;

namespace Tests.BrinoZa
{
    public class RoadSectionTests
    {
        [Fact]
        public void FilledSectionsStackDeckUnderRoad()
        {
            var road = TestRoad.Create();
            // Four intervals between 20 and 80 give five stations 15 apart; Road | Deck asks for
            // shapes of both categories in each section.
            var sections = road.GetFilledSection(new SuperStructureDescriptor(), SectionShapeCategory.Road | SectionShapeCategory.Deck, 20.0, 80.0, 4);

            Assert.Equal(new[] { 20.0, 35, 50, 65, 80 }, sections.Select(s => s.Station).ToArray());
            var s50 = sections[2];
            // Station 50 is the third section, where the profile at 100 stands 10 above the ground
            // at 90.
            Assert.Equal(10, s50.PglToGroundDistance, 6);
            var deck = s50.Shapes.Single(s => s.Category == SectionShapeCategory.Deck);
            // the deck's alignment point sits at the road layer's bottom: edges 0.2 low, layer 0.3
            var top = s50.GetGlobalPoint(deck.Points[0]);
            Assert.Equal(new[] { 50, 0, 99.5 }, new[] { top.X, top.Y, Math.Round(top.Z, 6) });
            // the deck reaches one unit past the right road edge (y = -5)
            Assert.Equal(-6, s50.GetGlobalPoint(deck.Points[1]).Y, 6);
        }

        [Fact]
        public void StationsAreSpreadEvenlyAndClampedToThePart()
        {
            var road = TestRoad.Create();
            // Ten intervals over 0 to 95 give eleven sections 9.5 apart, the second one at 9.5.
            road.GenerateSections(10, 0, 95);
            Assert.Equal(11, road.RoadSections.Count);
            Assert.Equal(9.5, road.RoadSections[1].Station, 9);

            // A station just 1e-10 past the part's end is taken as the end at 100, while 0.001
            // past it throws.
            Assert.Equal(100, road.GetRoadSection(100 + 1e-10).Station);
            Assert.Throws<ArgumentOutOfRangeException>(() => road.GetRoadSection(100.001));
        }
    }
}
