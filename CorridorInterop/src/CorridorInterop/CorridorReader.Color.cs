/*
 * Gets a colour from the connected host application through a ref int. It connects the document,
 * loads commands and sends a PickColor command with the current ARGB value, then reads the reply
 * from color.txt beside the LandXML temp file. Errors are swallowed, and the document is always
 * closed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.VisualBasic;

using Path = System.IO.Path;
using System.Reflection;
using Microsoft.VisualBasic.CompilerServices;
using CorridorModel;

namespace CorridorInterop
{
    public partial class CorridorReader : CivilInterop.CivilInteropBase
    {
        private List<string> _corridorNames = new List<string>();
        public void GetColor(ref int argb)
        {
            try
            {
                if (ConnectDocument(_documentName))
                {
                    LoadCommand();
                    Interaction.AppActivate(_ieApp.Caption);
                    // Deleting the old reply first keeps a stale colour from being read; if no new
                    // file appears, OpenRead throws and argb stays unchanged.
                    File.Delete(Path.GetDirectoryName(LandXmlPath) + "\\color.txt");
                    _eDoc.SendCommand("(PickColor " + argb + ")\n");

                    using (FileStream fs = File.OpenRead(Path.GetDirectoryName(LandXmlPath) + "\\color.txt"))
                    {
                        byte[] bytesInStream = new byte[fs.Length];
                        fs.Read(bytesInStream, 0, (int)fs.Length);
                        fs.Close();
                        // TryParse sets argb to 0 when the text is not an integer.
                        int.TryParse(System.Text.Encoding.UTF8.GetString(bytesInStream), out argb);
                    }
                }
            }
            catch { } finally { CloseDocument(); }
        }

        private ExportResultFunc _exportResult = defaultResult;
        private SetProgressFunc _setProgress = defaultProgress;

        public CorridorReader() : base("AeccXUiRoadway.AeccRoadwayApplication")
        {

        }

        private static bool _firstRun = true;

        /// <summary>
        /// Backslashes are doubled here, as in LandXmlPathCivil, unlike LandXmlPath, which is used
        /// for file I/O.
        /// </summary>
        internal static string AssemblyLocation = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location).Replace("\\", "\\\\") + "\\\\CorridorNativeFull.dll";
        protected static string LandXmlPath = Path.GetTempPath() + "CorridorImporter.xml";
        protected static string LandXmlPathCivil = LandXmlPath.Replace("\\", "\\\\");
    }
}
