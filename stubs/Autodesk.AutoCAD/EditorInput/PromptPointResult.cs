// Stand-in for the CAD host's .NET API. (EditorInput): the result of a point prompt.
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class PromptPointResult
    {
        public PromptPointResult(PromptStatus status, Point3d value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; private set; }

        public Point3d Value { get; private set; }
    }
}
