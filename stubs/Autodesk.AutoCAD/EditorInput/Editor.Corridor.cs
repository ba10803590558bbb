// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): the editor's point prompt and its implied
// (pick-first) selection.
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.EditorInput
{
    public partial class Editor
    {
        private ObjectId[] _impliedSelection = new ObjectId[0];

        /// <summary>The stand-in tells the new selection on the command line.</summary>
        public void SetImpliedSelection(ObjectId[] selectedObjects)
        {
            _impliedSelection = selectedObjects ?? new ObjectId[0];
            Autodesk.AutoCAD.ApplicationServices.HostCommandLine.Out.WriteLine("Selected objects: " + _impliedSelection.Length);
        }

        /// <summary>A point typed as "x,y[,z]"; a cancel or an unreadable answer cancels.</summary>
        public PromptPointResult GetPoint(string message)
        {
            var parts = (ReadAnswer(message) ?? string.Empty).Split(',');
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
