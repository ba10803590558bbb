/*
 * Trims the LandXML road from RoadXml into alignment parts through GenerateAlignmentParts, then
 * checks the part's geometry, profile heights and cross sections, and imports cross-section rows
 * from tab-separated files. The Trim helper wraps a single TrimDescriptor and hands back its
 * AlignmentPart only when generation succeeds. Each test collects errors and warnings in
 * UserMessage lists and asserts on their counts and messages.
 */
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
        /// <summary>
        /// Makes one descriptor for stations start to end. It returns null when
        /// GenerateAlignmentParts reports failure, and the reasons are left in errors.
        /// </summary>
        internal static AlignmentPart Trim(LandXMLProject project, double start, double end, List<UserMessage> errors)
        {
            var trims = new List<TrimDescriptor> { new TrimDescriptor(0, 0, start, end, null, false) };
            // GenerateAlignmentParts only returns a bool, so the part is read back from the
            // descriptor. The warnings go to a fresh list that is thrown away.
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
            // 250 − 50 = 200, compared to 6 decimal places.
            Assert.Equal(200, part.Length, 6);
            // The first element is cut to the part's start; points keep the alignment's stations.
            LandXMLParserTests.AssertXY(50, 0, part.HorizontalProfile[0].StartPoint);
            // 178.5398 is the 100 m line plus 78.54 m, which is 45 degrees of the R=100 arc. That
            // gives x = 100 + 100·sin45° = 170.7107 and y = 100 − 100·cos45° = 29.2893.
            LandXMLParserTests.AssertXY(170.7107, 29.2893, part.GetPointAtLength(178.5398));
            // The road profile "roadCL" is chosen: 1 % up from 100 at station 0.
            Assert.Equal(101.5, part.GetPointAtLength(150, part.VerticalProfile).Z.Value, 6);
            // After trimming, the part holds the file's CS50 and a section at 250, the part's end.
            // Ordering the stations keeps the check independent of list order.
            Assert.Equal(new double[] { 50, 250 }, part.CrossSections.Select(c => c.Sta).OrderBy(s => s));

            // The import parses numbers in the current culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under the invariant culture, "2.5" parses with its dot whatever the machine's
            // culture is.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            // The file has a header row, a full row at 120 named A, and a row at 130 with only
            // three fields. The short row gives the single warning and adds no section, so 50, 120
            // and 250 remain.
            string file = RoadXml.Write("sta\tpgl\tw1\ts1\tw2\ts2\tname\n120\t0\t3\t2\t4\t2.5\tA\n130\t0\t3\n");
            var warnings = new List<UserMessage>();
            part.ImportCrossections(file, errors, warnings);
            // Restored so later code on this thread sees the original culture.
            Thread.CurrentThread.CurrentCulture = culture;

            Assert.Empty(errors);
            Assert.Single(warnings);
            CrossSection imported = part.CrossSections.Single(c => c.Sta == 120);
            Assert.Equal("A", imported.StaName);
            // Per the header order, the w2 column (4) and the s2 column (2.5) give the right
            // offset and slope.
            Assert.Equal(4, imported.RightOffset);
            Assert.Equal(2.5, imported.RightSlope);
            Assert.Equal(3, part.CrossSections.Count);
        }

        [Fact]
        public void ImportWarnsOnStationsOutsideThePartOrTakenAndFailsOnMissingFile()
        {
            RoadXml.Load(RoadXml.Road, out LandXMLProject project, out _);
            var errors = new List<UserMessage>();
            AlignmentPart part = Trim(project, 50, 250, errors);
            var warnings = new List<UserMessage>();

            // The header row is passed over without a warning. Station 300 lies outside 50–250 and
            // the second 120 is already taken, so each of these adds one warning and no section.
            part.ImportCrossections(RoadXml.Write("header\n300\t0\t3\t2\t3\t2\n120\t0\t3\t2\t3\t2\n120\t0\t3\t2\t3\t2\n"), errors, warnings);

            Assert.Empty(errors);
            Assert.Equal(2, warnings.Count);
            Assert.Equal(new double[] { 50, 120, 250 }, part.CrossSections.Select(c => c.Sta).OrderBy(s => s));

            // A missing file is reported as one error rather than thrown.
            part.ImportCrossections("/nonexistent/sections.txt", errors, warnings);
            Assert.Single(errors);
        }

        [Fact]
        public void OverlappingOrTooLongTrimsEndInErrorsWithoutParts()
        {
            RoadXml.Load(RoadXml.Road, out LandXMLProject project, out _);
            var errors = new List<UserMessage>();
            // The first trim ends at 100 and the second starts at 99, so they overlap between 99
            // and 100.
            var trims = new List<TrimDescriptor> { new TrimDescriptor(0, 0, 0.0, 100.0, null), new TrimDescriptor(0, 0, 99.0, 200.0, null) };

            Assert.False(project.GenerateAlignmentParts(trims, errors, new List<UserMessage>()));
            Assert.Equal("Alignment parts overlap at point {0};{1}", errors.Single().Message);

            errors.Clear();
            // 400 is beyond the alignment's 307.08 m, so the trim fails and no part is selected.
            Assert.Null(Trim(project, 100, 400, errors));
            Assert.Contains(errors, e => e.Message == "Part of aligment is longer (NEW ALIGNMENT THAN ORIGINAL)");
            Assert.Empty(project.SelectedAlignmentParts);
        }

        /// <summary>
        /// A new road (no LandXML source) is one line; trimming stretches it to its profile through
        /// IModifyable.
        /// </summary>
        [Fact]
        public void NewRoadProjectTrimsIntoOnePart()
        {
            // The line runs 100 m at y = 100 with Z rising from 10 to 12, so at 50 the height is
            // 11.
            var project = new LandXMLProject(new SpaceXYZ(0, 100, 10), new SpaceXYZ(100, 100, 12));
            var errors = new List<UserMessage>();

            AlignmentPart part = Trim(project, 0, 100, errors);

            Assert.Empty(errors);
            Assert.Equal(100, part.Length, 6);
            LandXMLParserTests.AssertXY(100, 100, part.HorizontalProfile.Single().EndPoint);
            Assert.Equal(11, part.GetPointAtLength(50, part.VerticalProfile).Z.Value, 6);
        }
    }
}
