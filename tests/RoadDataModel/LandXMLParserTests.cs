/*
 * Checks that the LandXML parser turns the small test road from RoadXml into an alignment of
 * stations and coordinates, converts feet to metres, reports an unsupported namespace as an error
 * and missing units as a warning, and checks a few geometry helpers: arc extension, a vertical
 * line turned into an arc, face neighbours and the cross product. Every parse goes through
 * RoadXml.Load, which writes the XML to a temporary file and gives back the parser together with
 * the filled project and the load result.
 */
using System.Linq;
using RoadDataModel.Common;
using RoadDataModel.Curves.Horizontal;
using RoadDataModel.Road;
using Xunit;

namespace Tests.Road
{
    public class LandXMLParserTests
    {
        [Fact]
        public void ReadsLineArcAndClothoidIntoStationsAndCoordinates()
        {
            var parser = RoadXml.Load(RoadXml.Road, out LandXMLProject project, out bool loaded);

            Assert.True(loaded);
            Assert.Empty(parser.Errors);
            // Single throws unless the file yields exactly one road holding one alignment.
            Alignment axis = project.Roads.Single().Alignments.Single();
            Assert.Equal("Road 1", project.Roads[0].Name);
            // The length is the sum of the three elements: 100 + 157.0796327 + 50 = 307.0796327.
            Assert.Equal(307.0796327, axis.Length, 6);
            Assert.Equal(new[] { typeof(HorizontalLine), typeof(HorizontalArc), typeof(Clothoid) }, axis.HorizontalProjection.Select(e => e.GetType()));

            // X is the easting, Y the northing (the file holds "northing easting").
            AssertXY(50, 0, axis.GetPointAtLength(50));
            // Arc midpoint: 45 degrees round the centre (100,100) from (100,0).
            AssertXY(170.7107, 29.2893, axis.GetPointAtLength(100 + 78.5398));
            // Clothoid halfway (l=25 of L=50, R=200): offset l^3/(6RL) = 0.2604 to the left of its tangent.
            AssertXY(200 - 0.2604, 100 + 24.9976, axis.GetPointAtLength(257.0796 + 25));

            // Only one cross section is in the file, so Single fails if the parser makes extra
            // ones.
            CrossSection cs = axis.PureCrossSectionsList.Single();
            Assert.Equal(50, cs.Sta);
            Assert.Equal(3.5, cs.LeftOffset, 6);
            Assert.Equal(3.5, cs.RightOffset, 6);
            // 0.07 m down over 3.5 m: a 2 % fall to both edges.
            Assert.Equal(2, cs.LeftSlope, 6);
            Assert.Equal(2, cs.RightSlope, 6);
            // The profile roadCL holds two PVIs, at stations 0 and 310.
            Assert.Equal(2, axis.VerticalProfile.Single().ProfileAlignments.Single().PVIPoits.Count);
        }

        [Fact]
        public void FileInFeetIsReadInMetres()
        {
            // Only the unit attribute changes, so every number in the file is read as feet and
            // scaled by 0.3048, while the project reports metres.
            var parser = RoadXml.Load(RoadXml.Road.Replace("linearUnit='meter'", "linearUnit='foot'"), out LandXMLProject project, out bool loaded);

            Assert.True(loaded);
            Assert.Equal(LandXMLProject.Units.meter, project.LinearUnit);
            Alignment axis = project.Roads[0].Alignments[0];
            Assert.Equal(307.0796327 * 0.3048, axis.Length, 6);
            AssertXY(50 * 0.3048, 0, axis.GetPointAtLength(50 * 0.3048));
            AssertXY(170.7107 * 0.3048, 29.2893 * 0.3048, axis.GetPointAtLength(178.5398 * 0.3048));
        }

        [Fact]
        public void UnsupportedNamespaceEndsInErrors()
        {
            // Changing the namespace to LandXML-2.0 gives one error, no load and no roads.
            var parser = RoadXml.Load(RoadXml.Road.Replace(RoadXml.Ns, "http://www.landxml.org/schema/LandXML-2.0"), out LandXMLProject project, out bool loaded);

            Assert.False(loaded);
            Assert.Equal("Not supported LandXML file format.", parser.Errors.Single().Message);
            Assert.Empty(project.Roads);
        }

        [Fact]
        public void FileWithoutUnitsIsReadInMetresWithWarning()
        {
            // Renaming Units to Unit hides the unit element; the length stays at 307.0796327, so
            // metres are assumed and a warning is given.
            var parser = RoadXml.Load(RoadXml.Road.Replace("<Units><Metric linearUnit='meter'", "<Unit><Metric linearUnit='meter'").Replace("</Units>", "</Unit>"), out LandXMLProject project, out bool loaded);

            Assert.True(loaded);
            Assert.Empty(parser.Errors);
            Assert.Equal(RoadDataModel.Resources.Strings.Texts.WA_NoUnits, parser.Warnings.Single().Message);
            Assert.Equal(307.0796327, project.Roads[0].Alignments[0].Length, 6);
        }

        [Fact]
        public void StationPastTheElementsGivesNoPointAlsoWithAProfile()
        {
            // Making the alignment 310 long while the elements still end at 307.08 leaves station
            // 309 on no element, so no point comes back even though the profile reaches 310.
            RoadXml.Load(RoadXml.Road.Replace("length='307.0796327'", "length='310'"), out LandXMLProject project, out bool loaded);

            Alignment axis = project.Roads[0].Alignments[0];
            Assert.Null(axis.GetPointAtLength(309, axis.VerticalProfile[0].ProfileAlignments[0].VerticalProjection));
        }

        [Fact]
        public void ArcExtendedPastItsEndGoesOnRoundItsCentre()
        {
            RoadXml.Load(RoadXml.Road, out LandXMLProject project, out _);
            var arc = (HorizontalArc)project.Roads[0].Alignments[0].HorizontalProjection[1];

            // 90 degrees to 120 degrees round the centre (100,100), from (100,0).
            arc.Extend(100 * System.Math.PI * 2 / 3, true);

            // Turning 120 degrees counter-clockwise from (100,0) round (100,100) gives (100 +
            // 100·sin120, 100 − 100·cos120) = (186.60254, 150).
            AssertXY(186.60254, 150, arc.EndPoint);
            // The arc starts at station 100, and its new length is 100·2π/3 = 209.4395.
            Assert.Equal(100 + 209.4395, arc.EndPoint.Length, 4);
        }

        [Fact]
        public void VerticalLineTurnedRightBecomesASag()
        {
            var line = new RoadDataModel.Curves.Vertical.VerticalLine(new SpaceXYZ(0, 0, 0), new SpaceXYZ(10, 0, 0), 0);

            var arc = RoadDataModel.Containers.Curves.CurveConverter.LineToArc(line, RoadDataModel.Curves.Common.CoordGeomCurve.CurveDirection.RIGHT);

            // Radius 50 on a chord of 10: the centre lies 49.7494 above the chord's middle.
            Assert.Equal(-0.2506, arc.GetZCoordinate(5), 4);
        }

        [Fact]
        public void NewFaceHasNoNeighbour()
        {
            var faces = new RoadDataModel.Topography.FacesCollection();

            Assert.Null(faces.GetNeighbour(new RoadDataModel.Topography.Face(), default(RoadDataModel.Topography.TopographyPoint), default(RoadDataModel.Topography.TopographyPoint)));
        }

        [Fact]
        public void CrossProductIsRightHanded()
        {
            var x = new Point3D { X = 1 };
            var z = new Point3D { Z = 1 };

            // (0,0,1) × (1,0,0) = (0·0 − 1·0, 1·1 − 0·0, 0·0 − 0·1) = (0,1,0).
            Point3D y = z ^ x;

            Assert.Equal(new[] { 0.0, 1.0, 0.0 }, new[] { y.X, y.Y, y.Z });
        }

        /// <summary>
        /// Compares X and Y to three decimals and ignores Z.
        /// </summary>
        internal static void AssertXY(double x, double y, SpaceXYZ p)
        {
            Assert.Equal(x, p.X, 3);
            Assert.Equal(y, p.Y, 3);
        }
    }
}
