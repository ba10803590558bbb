using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using RoadDataModel.Common;
using RoadDataModel.Road;
using Xunit;

namespace Tests.Road
{
    public class AlignmentPartTests
    {
        internal static AlignmentPart Trim(LandXMLProject project, double start, double end, List<UserMessage> errors)
        {
            var trims = new List<TrimDescriptor> { new TrimDescriptor(0, 0, start, end, null, false) };
            return project.GenerateAlignmentParts(trims, errors, new List<UserMessage>()) ? trims[0].AlignmentPart : null;
        }

        [Fact]
        public void TrimsAlignmentAndImportsCrossSectionsSkippingBadRow()
        {
            RoadXml.Load(RoadXml.Road, out LandXMLProject project, out _);
            var errors = new List<UserMessage>();

            AlignmentPart part = Trim(project, 50, 250, errors);

            Assert.Empty(errors);
            Assert.Same(part, project.SelectedAlignmentParts.Single());
            Assert.Equal(200, part.Length, 6);
            // The first element is cut to the part's start; points keep the alignment's stations.
            LandXMLParserTests.AssertXY(50, 0, part.HorizontalProfile[0].StartPoint);
            LandXMLParserTests.AssertXY(170.7107, 29.2893, part.GetPointAtLength(178.5398));
            // The road profile "roadCL" is chosen: 1 % up from 100 at station 0.
            Assert.Equal(101.5, part.GetPointAtLength(150, part.VerticalProfile).Z.Value, 6);
            Assert.Equal(new double[] { 50, 250 }, part.CrossSections.Select(c => c.Sta).OrderBy(s => s));

            // The import parses numbers in the current culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            string file = RoadXml.Write("sta\tpgl\tw1\ts1\tw2\ts2\tname\n120\t0\t3\t2\t4\t2.5\tA\n130\t0\t3\n");
            var warnings = new List<UserMessage>();
            part.ImportCrossections(file, errors, warnings);
            Thread.CurrentThread.CurrentCulture = culture;

            Assert.Empty(errors);
            Assert.Single(warnings);
            CrossSection imported = part.CrossSections.Single(c => c.Sta == 120);
            Assert.Equal("A", imported.StaName);
            Assert.Equal(4, imported.RightOffset);
            Assert.Equal(2.5, imported.RightSlope);
            Assert.Equal(3, part.CrossSections.Count);
        }
    }
}
