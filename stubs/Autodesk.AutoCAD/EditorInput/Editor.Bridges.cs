// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): a selection without a filter.
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class Editor
    {
        public PromptSelectionResult GetSelection(PromptSelectionOptions options)
        {
            return GetSelection(options, null);
        }
    }
}
