using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CorridorModel;
using Tests.Start;
using Xunit;

namespace Tests.Corridor
{
    /// <summary>
    /// The corridor export (005) and the solid import (015) loaded into the CAD host stand-in on
    /// the sample drawing Road.xml: two corridors on one alignment (a 100 m line and a 50 m arc
    /// of radius 200 from (1000, 2000) eastwards), a design and a ground profile and a two-lane
    /// assembly with a shoulder link.
    /// </summary>
    public class CorridorExportTests
    {
        /// <summary>
        /// A bare customization section: the plugins are loaded with NETLOAD, not from a ribbon.
        /// </summary>
        private const string Menu = "<CustomizationSection MenuGroupName=\"MAIN\" />";

        /// <summary>
        /// Resolves both plugin dlls and sample files (Corridor/Road.xml, Corridor/TwoBlocks.sat)
        /// against the test binaries folder.
        /// </summary>
        private static string Plugin(string name)
        {
            return Path.Combine(CadHostSession.BinFolder, name);
        }

        /// <summary>Runs the lines in the host on the sample drawing; the host has ended when check runs.</summary>
        private static void Run(Action<CadHostSession> check, params string[] lines)
        {
            // A new host per call, so no test sees another's drawing or output files.
            using (var host = new CadHostSession(Menu, File.ReadAllText(Plugin("Corridor/Road.xml"))))
            {
                foreach (var line in lines)
                    host.Send(line.Replace("{folder}", host.Folder));
                // Ending first lets the files and host.Output be complete; the check still runs
                // before the host is disposed.
                host.End();
                check(host);
            }
        }

        private static Model Export(CadHostSession host)
        {
            var model = Model.Deserialize(Path.Combine(host.Folder, "out.xml"));
            // A null model fails the test with the host's output as message, which shows why the
            // export wrote nothing.
            Assert.True(model != null, host.Output);
            return model;
        }

        [Fact]
        public void GetCorridorWritesTheCorridorModelOfTheNamedCorridor()
        {
            Run(host =>
            {
                var model = Export(host);
                Assert.Equal("Ring road", model.Project.Name);
                Assert.Equal(LinearUnit.meter, model.Units[0].LinearUnit);
                var roadway = model.Roadways.Single();
                Assert.Equal("Corridor 1", roadway.Name);
                var alignment = model.Alignments.CoreCollection.Single();
                // The alignment points to the very Roadway object listed in the model.
                Assert.Same(roadway, alignment.Roadway);
                // The drawing's alignment is a 100 m line followed by the arc.
                Assert.Equal(new[] { typeof(Line), typeof(Curve) }, alignment.Intervals.Select(item => item.GetType()));
                Assert.Equal(200, ((Curve)alignment.Intervals[1]).Radius);
                Assert.Equal("Design", alignment.WayProfile.Name);
                Assert.Equal("Ground", alignment.GroundProfile.Name);
                // sections every 25 m of the region 0-140, and one more at its end
                Assert.Equal(new double[] { 0, 25, 50, 75, 100, 125, 140 }, alignment.CrossSections.Select(item => item.Station));

                // right edge of travelled way at 125 (25 m into the arc): 3.5 m right of the
                // centre line, 0.07 below the design grade (101.5 - 50 * 0.5 / 75)
                var section = alignment.CrossSections[5];
                var etw = section.GetPointByName("ETW", false);
                // 25 m into an arc of radius 200 is an angle of 25 / 200 = 0.125; the arc starts
                // at (1100, 2000) and bends north about a centre at (1100, 2200), so the right
                // side is outward and the 3.5 m offset adds 3.5 along (sin 0.125, -cos 0.125) to
                // the arc point.
                Assert.Equal(1100 + 200 * Math.Sin(0.125) + 3.5 * Math.Sin(0.125), etw.X, 3);
                Assert.Equal(2000 + 200 * (1 - Math.Cos(0.125)) - 3.5 * Math.Cos(0.125), etw.Y, 3);
                Assert.Equal(101.5 - 50 * 0.5 / 75 - 0.07, etw.Z, 3);
                // (SetPrecision 3) rounds the exported points
                Assert.All(alignment.CrossSections.SelectMany(item => item.DesignShapes).SelectMany(item => item.CrossSectionPoints),
                    point => Assert.Equal(Math.Round(point.X, 3), point.X));

                // The order is checked as exported: right pavement, left pavement, then a
                // right-side Top.
                Assert.Equal(new[] { "Pave", "Pave", "Top" }, section.DesignShapes.Select(item => item.Name));
                Assert.Equal(new[] { Side.Right, Side.Left, Side.Right }, section.DesignShapes.Select(item => item.Side).ToArray());
                var region = alignment.Regions.Single();
                Assert.Equal(new[] { PartType.Shape, PartType.Shape, PartType.Link }, region.Parts.Select(item => item.Type).ToArray());
                // Seven, as many as the cross sections listed above.
                Assert.Equal(7, region.Parts[0].Shapes.Count());
                Assert.Contains("Daylight", alignment.GetPointCodes(Side.Right, region.Id));
                // A Daylight feature line with six points must be among them.
                Assert.Contains(alignment.FeatureLines, item => item.CodeName == "Daylight" && item.Points.Count == 6);
            },
            "NETLOAD " + Plugin("CorridorNativeFull.dll"),
            "(SetXmlFile \"{folder}/out.xml\")",
            "(SetPrecision 3)",
            "(GetCorridor \"Corridor 1\")");
        }

        [Fact]
        public void GetCorridorsWritesEveryNamedCorridor()
        {
            Run(host =>
            {
                var model = Export(host);
                Assert.Equal(new[] { "Corridor 1", "Corridor 2" }, model.Roadways.Select(item => item.Name));
                Assert.Equal(new[] { "Corridor 1", "Corridor 2" }, model.Alignments.CoreCollection.Select(item => item.Roadway.Name));
                // Roadways keep the order of the names passed; the second alignment has its own
                // stations.
                Assert.Equal(new double[] { 20, 40, 60 }, model.Alignments.CoreCollection[1].CrossSections.Select(item => item.Station));
            },
            "NETLOAD " + Plugin("CorridorNativeFull.dll"),
            "(SetXmlFile \"{folder}/out.xml\")",
            "(GetCorridors \"Corridor 1\" \"Corridor 2\")");
        }

        [Fact]
        public void GenerateSectionsOffLeavesOnlyTheAssemblyStations()
        {
            Run(host =>
            {
                var alignment = Export(host).Alignments.CoreCollection.Single();
                // Without generated sections the region's end at 140 is not added, unlike the
                // first test.
                Assert.Equal(new double[] { 0, 25, 50, 75, 100, 125 }, alignment.CrossSections.Select(item => item.Station));
            },
            "NETLOAD " + Plugin("CorridorNativeFull.dll"),
            "(SetXmlFile \"{folder}/out.xml\")",
            "(GenerateSections 0)",
            "(GetCorridor \"Corridor 1\")");
        }

        [Fact]
        public void AnUnknownCorridorNameGivesAModelWithoutCorridors()
        {
            Run(host =>
            {
                var model = Export(host);
                Assert.Equal("Ring road", model.Project.Name);
                Assert.Empty(model.Roadways);
                // An unknown name still writes the file with the project, so Export succeeds and
                // only the corridor lists are empty.
                Assert.Equal(0, model.Alignments.Count);
            },
            "NETLOAD " + Plugin("CorridorNativeFull.dll"),
            "(SetXmlFile \"{folder}/out.xml\")",
            "(GetCorridor \"Corridor 9\")");
        }

        [Fact]
        public void PickColorWritesTheChosenColourBesideTheXmlFile()
        {
            Run(host =>
            {
                // the dialog opens on the colour passed in, 1 = (0, 0, 1)
                Assert.Contains("Color (0,0,1):", host.Output);
                // The command line after PickColor is the answer to the colour dialog; color.txt
                // holds the chosen colour's ARGB integer as text, in the folder given to
                // SetXmlFile.
                Assert.Equal(System.Drawing.Color.FromArgb(10, 20, 30).ToArgb().ToString(), File.ReadAllText(Path.Combine(host.Folder, "color.txt")));
            },
            "NETLOAD " + Plugin("CorridorNativeFull.dll"),
            "(SetXmlFile \"{folder}/out.xml\")",
            "(PickColor 1)",
            "10,20,30");
        }

        [Fact]
        public void ClearSelectionEmptiesTheSelection()
        {
            // Only the reported count is checked.
            Run(host => Assert.Contains("Selected objects: 0", host.Output),
                "NETLOAD " + Plugin("CorridorNativeFull.dll"),
                "ClearSelection");
        }

        private static XElement[] SavedSolids(CadHostSession host)
        {
            // Keeps only entities whose Type ends in .Solid3d, so the drawing's other entities do
            // not count.
            return XElement.Load(Path.Combine(host.Folder, "saved.xml")).Element("Entities").Elements("Entity")
                .Where(item => ((string)item.Attribute("Type")).EndsWith(".Solid3d")).ToArray();
        }

        private static double[] Apply(XElement solid, double x, double y, double z)
        {
            // The Transform attribute is a comma-separated list read in invariant culture; its
            // first twelve numbers are taken as a 3 by 4 matrix row by row.
            var m = ((string)solid.Attribute("Transform")).Split(',').Select(item => double.Parse(item, System.Globalization.CultureInfo.InvariantCulture)).ToArray();
            // Each row times (x, y, z, 1): three factors for the point and a fourth column that
            // moves it.
            return Enumerable.Range(0, 3).Select(r => m[r * 4] * x + m[r * 4 + 1] * y + m[r * 4 + 2] * z + m[r * 4 + 3]).ToArray();
        }

        [Fact]
        public void SetSolidAddsTheBodiesOfTheFileTransformed()
        {
            Run(host =>
            {
                var solids = SavedSolids(host);
                // One solid per body of the file, in the file's order.
                Assert.Equal(new[] { "0", "1" }, solids.Select(item => (string)item.Attribute("SourceIndex")));
                Assert.All(solids, item => Assert.StartsWith("body ", (string)item.Attribute("SourceText")));
                // "destination, source, rotation, scale": (11, 20, 30) is 1 east of the source
                // point, scaled to 2, turned a quarter to the north, moved to (1, 2, 3)
                var point = Apply(solids[1], 11, 20, 30);
                // (11, 20, 30) minus the source point (10, 20, 30) is (1, 0, 0); scaled by 2 it is
                // (2, 0, 0); turned a quarter it is (0, 2, 0); plus the destination (1, 2, 3) it
                // is (1, 4, 3).
                Assert.Equal(1, point[0], 9);
                Assert.Equal(4, point[1], 9);
                Assert.Equal(3, point[2], 9);
            },
            "NETLOAD " + Plugin("ExporterCivilNative.dll"),
            "(SetSolid \"" + Plugin("Corridor/TwoBlocks.sat") + "\" \"1,2,3,10,20,30,1.5707963267948966,2\")",
            "SAVE {folder}/saved.xml");
        }

        [Fact]
        public void SetSolidWithBadArgumentsAddsNothing()
        {
            Run(host =>
            {
                // None of the four calls adds a solid or prints an error: bad input is dropped
                // without a message.
                Assert.Empty(SavedSolids(host));
                Assert.DoesNotContain("Error:", host.Output);
            },
            "NETLOAD " + Plugin("ExporterCivilNative.dll"),
            // a word that is no number, too few numbers, a missing second argument, a missing file
            "(SetSolid \"" + Plugin("Corridor/TwoBlocks.sat") + "\" \"1,2,x,4,5,6,0,1\")",
            "(SetSolid \"" + Plugin("Corridor/TwoBlocks.sat") + "\" \"1,2,3\")",
            "(SetSolid \"" + Plugin("Corridor/TwoBlocks.sat") + "\")",
            "(SetSolid \"{folder}/missing.sat\" \"0,0,0,0,0,0,0,1\")",
            "SAVE {folder}/saved.xml");
        }
    }
}
