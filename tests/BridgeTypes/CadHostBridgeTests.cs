using System.IO;
using Tests.Start;
using Xunit;

namespace Tests.BridgeTypes
{
    /// <summary>
    /// The bridge types started in the CAD host stand-in as the start's ribbon starts them
    /// (ExtensionRun with the module's id), on the drawing Bridge.xml (one corridor on a 200 m
    /// alignment with a design and a ground profile). Every window is answered OK (the session's REX_DIALOGS).
    /// </summary>
    public class CadHostBridgeTests
    {
        private const string Menu =
            "<CustomizationSection MenuGroupName=\"MAIN\"><MenuGroup Name=\"MAIN\" />" +
            "<Workspace Name=\"Design\" DefaultWorkspace=\"true\"><WSRibbonTabSourceReference MenuGroup=\"MAIN\" TabId=\"HOME\" /></Workspace>" +
            "</CustomizationSection>";

        /// <summary>
        /// The module starts and its road definition dialog offers the drawing's corridor, baseline,
        /// region and profiles. (OK then builds the road, which needs Media3D: see the README.)
        /// </summary>
        [Theory]
        [InlineData("DBridgesBeamsGirder")]
        [InlineData("DBridgesBoxGirder")]
        public void ExtensionRunOffersTheDrawingsRoadForTheBridge(string module)
        {
            string drawing = File.ReadAllText(Path.Combine(CadHostSession.BinFolder, "BridgeTypes", "Bridge.xml"));
            using (CadHostSession host = new CadHostSession(Menu, drawing))
            {
                host.Send("NETLOAD " + CadHostSession.StartDll);
                host.Send("ExtensionRun " + module);
                string output = host.End();

                Assert.Contains("corridorCombo: Bridge road", output);
                Assert.Matches("corridorBaseLineCombo: .*Axis", output);
                Assert.Matches("corridorRegionCombo: 0 .*200", output);
                Assert.Contains("topologyProfileCombo: Design | Terrain", output);
                Assert.DoesNotContain("Error:", output);
                Assert.Contains("End.", output);
            }
        }

        /// <summary>
        /// Without a corridor the start fails (OnInitialize): the framework shows the extension's errors.
        /// </summary>
        [Fact]
        public void WithoutACorridorTheErrorsDialogSaysSo()
        {
            string drawing = File.ReadAllText(Path.Combine(CadHostSession.BinFolder, "BridgeTypes", "Bridge.xml"));
            using (CadHostSession host = new CadHostSession(Menu, drawing.Replace("<Corridor ", "<NoCorridor ").Replace("</Corridor>", "</NoCorridor>")))
            {
                host.Send("NETLOAD " + CadHostSession.StartDll);
                host.Send("ExtensionRun DBridgesBeamsGirder");
                string output = host.End();

                Assert.Contains("Window: Errors -> OK", output);
                Assert.Contains("Error | Extension Started Without Any Road Object Selected", output);
            }
        }
    }
}
