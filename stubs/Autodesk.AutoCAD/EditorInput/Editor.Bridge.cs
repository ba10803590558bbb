// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): selecting objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class Editor
    {
        /// <summary>
        /// The next input line names the picked objects by handle ("12 15" or "(12)"); an empty
        /// line cancels, a line naming no object of the drawing (or none the filter takes) is an
        /// error. SingleOnly keeps the first object.
        /// </summary>
        public PromptSelectionResult GetSelection(PromptSelectionOptions options, SelectionFilter filter)
        {
            WriteMessage(options.MessageForAdding ?? string.Empty);
            var line = Input.ReadLine();
            if (string.IsNullOrWhiteSpace(line))
            {
                return new PromptSelectionResult(PromptStatus.Cancel, null);
            }
            var ids = new List<ObjectId>();
            foreach (var part in line.Split(new[] { ' ', ',', '(', ')' }, StringSplitOptions.RemoveEmptyEntries))
            {
                long handle;
                if (long.TryParse(part, NumberStyles.Integer, CultureInfo.InvariantCulture, out handle))
                {
                    var found = Document.Database.Objects.FirstOrDefault(o => o.Handle == handle);
                    if (found != null && !found.IsErased && (filter == null || filter.Accepts(found)))
                    {
                        ids.Add(found.ObjectId);
                    }
                }
            }
            if (ids.Count == 0)
            {
                return new PromptSelectionResult(PromptStatus.Error, null);
            }
            if (options.SingleOnly)
            {
                ids.RemoveRange(1, ids.Count - 1);
            }
            return new PromptSelectionResult(PromptStatus.OK, new SelectionSet(ids.ToArray()));
        }
    }
}
