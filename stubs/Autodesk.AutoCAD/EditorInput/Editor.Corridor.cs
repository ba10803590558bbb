// Stand-in for the CAD host's .NET API. (EditorInput): the editor (command line) of a document.
using System;
using System.Globalization;
using System.IO;
using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.EditorInput
{
    /// <summary>
    /// The command line of a document. Prompts read the next line of the host's input (Input,
    /// standard input unless the host sets another reader).
    /// </summary>
    public partial class Editor
    {
        public Editor(Document document)
        {
            Document = document;
        }

        public static TextReader Input { get; set; } = Console.In;

        public Document Document { get; private set; }

        /// <summary>The stand-in tells the new selection on the command line.</summary>
        public void SetImpliedSelection(ObjectId[] selectedObjects)
        {
            HostCommandLine.Out.WriteLine("Selected objects: " + (selectedObjects ?? new ObjectId[0]).Length);
        }

        public void WriteMessage(string message)
        {
            Console.Write(message);
        }

        /// <summary>A point typed as "x,y[,z]"; an empty or unreadable line cancels.</summary>
        public PromptPointResult GetPoint(string message)
        {
            WriteMessage(message + "\n");
            var line = Input.ReadLine();
            var parts = (line ?? string.Empty).Split(',');
            double x, y, z = 0;
            if (parts.Length >= 2
                && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                && (parts.Length < 3 || double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out z)))
            {
                return new PromptPointResult(PromptStatus.OK, new Point3d(x, y, z));
            }
            return new PromptPointResult(PromptStatus.Cancel, new Point3d());
        }
    }
}
