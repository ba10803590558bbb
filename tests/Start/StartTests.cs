/*
 * Starts the CAD host through CadHostSession with a main menu file, loads the start assembly by
 * NETLOAD, and reads back the menu file the host rewrites. The expectation is that the
 * REX_Extensions tab and partial menu appear on load and are gone once the input ends. Other tests
 * send ExtensionRun commands and search the captured output. Each test runs its own session in its
 * own folder and ends it through End or Dispose.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Tests.Start
{
    /// <summary>The CAD host's start (018) loaded into the CAD host stand-in.</summary>
    public class StartTests
    {
        /// <summary>
        /// Only Design is the default workspace, and it already holds the HOME tab. Drafting has no
        /// tabs, and the tests expect the extension tab to be added to Design only.
        /// </summary>
        private const string MainMenu =
            "<CustomizationSection MenuGroupName=\"MAIN\"><MenuGroup Name=\"MAIN\" />" +
            "<Workspace Name=\"Drafting\" DefaultWorkspace=\"false\" />" +
            "<Workspace Name=\"Design\" DefaultWorkspace=\"true\"><WSRibbonTabSourceReference MenuGroup=\"MAIN\" TabId=\"HOME\" /></Workspace>" +
            "</CustomizationSection>";

        /// <summary>
        /// Loads the file fresh on each call, so it sees the host's latest write. Single throws if
        /// the workspace name is missing or appears twice.
        /// </summary>
        private static string[] TabIds(string menuFile, string workspace)
        {
            return XElement.Load(menuFile).Elements("Workspace").Single(w => (string)w.Attribute("Name") == workspace)
                .Elements("WSRibbonTabSourceReference").Select(t => (string)t.Attribute("TabId")).ToArray();
        }

        /// <summary>
        /// Lists the FileName of each PartialCuiFile reference on the menu's root.
        /// </summary>
        private static string[] PartialFiles(string menuFile)
        {
            return XElement.Load(menuFile).Elements("PartialCuiFile").Select(f => (string)f.Attribute("FileName")).ToArray();
        }

        [Fact]
        public void InitializeInstallsTheExtensionsTabAndTerminateRemovesIt()
        {
            using (CadHostSession host = new CadHostSession(MainMenu))
            {
                host.Send("NETLOAD " + CadHostSession.StartDll);
                // The host handles NETLOAD asynchronously, so the test waits for its message. On
                // timeout, the output becomes the failure text.
                Assert.True(host.WaitFor("Partial menu loaded: REX_Extensions"), host.Output);

                Assert.Equal(new[] { "HOME", "REX_Extensions" }, TabIds(host.MenuFile, "Design"));
                Assert.Empty(TabIds(host.MenuFile, "Drafting"));
                // Backslashes are turned into slashes so a Windows-style path still loads on a
                // Unix file system.
                string partial = PartialFiles(host.MenuFile).Single().Replace('\\', '/');
                XElement group = XElement.Load(partial).Element("MenuGroup");
                Assert.Equal("REX_Extensions", (string)group.Element("RibbonTabSource").Attribute("ElementID"));
                Assert.Equal("REX_Extensions_MODULES", (string)group.Element("RibbonTabSource").Element("RibbonPanelSourceReference").Attribute("PanelId"));
                // The modules listed in REXSettings.xml each get a button named after them and a
                // macro "^c^cExtensionRun name", in the same order.
                string[] modules = XElement.Load(Path.Combine(CadHostSession.BinFolder, "REXSettings.xml")).Elements("Module").Select(m => (string)m.Attribute("Name")).ToArray();
                Assert.NotEmpty(modules);
                Assert.Equal(modules, group.Descendants("RibbonCommandButton").Select(b => (string)b.Attribute("ElementID")));
                Assert.Equal(modules.Select(m => "^c^cExtensionRun " + m), group.Descendants("MenuMacro").Select(m => (string)m.Attribute("Command")));

                // Closing the input ends the host, and the tab and partial reference must then be
                // gone from the menu file.
                host.End();
                Assert.Equal(new[] { "HOME" }, TabIds(host.MenuFile, "Design"));
                Assert.Empty(PartialFiles(host.MenuFile));
            }
        }

        [Fact]
        public void ExtensionRunRunsTheManagerModifierAndRemoverByName()
        {
            using (CadHostSession host = new CadHostSession(MainMenu))
            {
                host.Send("NETLOAD " + CadHostSession.StartDll);
                // Without an argument, ExtensionRun asks for a name, and the next line, Manager,
                // answers it.
                host.Send("ExtensionRun");
                host.Send("Manager");
                host.Send("ExtensionRun Modifier");
                host.Send("ExtensionRun Remover");
                string output = host.End();

                Assert.Contains("Extension manager (version 2017, mode eService)", output);
                Assert.Contains("Extension manager result: Success", output);
                // Modifier and remover both end in Cancel with no modules changed.
                Assert.Contains("Extension modifier result: Cancel (0 module(s) modified)", output);
                Assert.Contains("Extension remover result: Cancel (0 module(s) removed)", output);
                Assert.DoesNotContain("Error", output);
            }
        }

        [Fact]
        public void ExtensionRunWithAnUnknownNameOrCancelledDoesNothingAndTheHostGoesOn()
        {
            using (CadHostSession host = new CadHostSession(MainMenu))
            {
                host.Send("NETLOAD " + CadHostSession.StartDll);
                // An unknown name, and then a prompt cancelled by ^C, must both pass without an
                // error line. The later Manager run must still give exactly one result line, and
                // the host must reach End.
                host.Send("ExtensionRun NoSuchModule");
                host.Send("ExtensionRun");
                host.Send("^C");
                host.Send("ExtensionRun Manager");
                string output = host.End();

                Assert.DoesNotContain("Error", output);
                // Splitting on newlines and matching the line start counts result lines, not
                // mentions.
                Assert.Single(output.Split('\n').Where(l => l.StartsWith("Extension manager result:")));
                Assert.Contains("End.", output);
            }
        }

        [Fact]
        public void AStartAfterAnUnfinishedSessionAddsNoSecondTabAndTerminateRemovesEveryOne()
        {
            // The Design workspace already holds two REX_Extensions references, as a session that
            // never terminated would leave it.
            string leftOver = MainMenu.Replace("TabId=\"HOME\" />",
                "TabId=\"HOME\" /><WSRibbonTabSourceReference MenuGroup=\"REX_Extensions\" TabId=\"REX_Extensions\" /><WSRibbonTabSourceReference MenuGroup=\"REX_Extensions\" TabId=\"REX_Extensions\" />");
            using (CadHostSession host = new CadHostSession(leftOver))
            {
                host.Send("NETLOAD " + CadHostSession.StartDll);
                Assert.True(host.WaitFor("Partial menu loaded: REX_Extensions"), host.Output);
                // Loading keeps both existing references and adds none.
                Assert.Equal(new[] { "HOME", "REX_Extensions", "REX_Extensions" }, TabIds(host.MenuFile, "Design"));

                host.End();
                // After the end, every reference is removed and HOME alone remains.
                Assert.Equal(new[] { "HOME" }, TabIds(host.MenuFile, "Design"));
            }
        }
    }
}
