// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): the outcome of a selection prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class PromptSelectionResult
    {
        internal PromptSelectionResult(PromptStatus status, SelectionSet value)
        {
            Status = status;
            Value = value;
        }

        public PromptStatus Status { get; private set; }

        public SelectionSet Value { get; private set; }
    }
}
