using System.IO;
using System.Linq;
using System.Xml.Linq;
using Tests.Start;
using Xunit;

namespace Tests.CivilStrings
{
    /// <summary>
    /// The bridge strings extension (013) started by its module name through the CAD host's start.
    /// Making a bridge to pick needs the road to be built from the corridor, which needs
    /// System.Windows.Media.Media3D (not on Mono): what is run here is the start up to the choice of
    /// the bridge; the rest of the job is followed through the code in the README.
    /// </summary>
    public class CivilStringsTests
    {
        private const string Menu = "<CustomizationSection MenuGroupName=\"MAIN\"><MenuGroup Name=\"MAIN\" /></CustomizationSection>";

        private static readonly string Road = File.ReadAllText(Path.Combine(CadHostSession.BinFolder, "CivilStrings", "Road.xml"));

        private static string Run(string drawingXml, params string[] answers)
        {
            using (CadHostSession host = new CadHostSession(Menu, drawingXml))
            {
                host.Send("NETLOAD " + CadHostSession.StartDll);
                host.Send("ExtensionRun");
                host.Send("DBridgesCivilStrings");
                foreach (string answer in answers)
                    host.Send(answer);
                string saved = Path.Combine(host.Folder, "Saved.xml");
                host.Send("SAVE " + saved);
                string output = host.End();
                Assert.DoesNotContain("Error:", output);
                Assert.Empty(XElement.Load(saved).Element("Entities").Elements());
                return output;
            }
        }

        [Fact]
        public void WithoutACorridorOrWithoutABridgePickedTheExtensionSaysSoAndMakesNothing()
        {
            string withoutCorridor = Road.Replace("<Corridor ", "<NoCorridor ").Replace("</Corridor>", "</NoCorridor>");
            Assert.Contains("Window: Error Message Box Header -> OK", Run(withoutCorridor));

            string output = Run(Road, "");
            Assert.Contains("Window: Error Message Box Header -> OK", output);
            Assert.DoesNotContain("Strings to create", output);
        }
    }
}
