// Stand-in for the CAD host's .NET API. (DatabaseServices): reading bodies from a SAT file; no modeller, each body becomes a Solid3d that keeps its text.
using System;
using System.IO;
using System.Linq;
namespace Autodesk.AutoCAD.DatabaseServices
{
    /// <summary>Reads solids from a SAT (ACIS text) file.</summary>
    public partial class Body : Entity
    {
        /// <summary>
        /// One Solid3d per "body" record of the file, keeping the file name, the body's index and
        /// the records from that body up to the next body (or the end marker). A missing file throws.
        /// </summary>
        public static DBObjectCollection AcisIn(string fileName)
        {
            var records = File.ReadAllText(fileName).Split('#').Select(item => item.Trim()).ToList();
            var result = new DBObjectCollection();
            Solid3d current = null;
            foreach (var record in records)
            {
                if (record.StartsWith("End-of-ACIS-data", StringComparison.Ordinal))
                    break;
                var lastLine = record.Split('\n').Last().Trim();
                if (lastLine.StartsWith("body ", StringComparison.Ordinal))
                {
                    current = new Solid3d { SourceFile = fileName, SourceIndex = result.Count, SourceText = lastLine + " #" };
                    result.Add(current);
                }
                else if (current != null && record.Length > 0)
                {
                    current.SourceText += "\n" + record + " #";
                }
            }
            return result;
        }
    }
}
