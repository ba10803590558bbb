// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): the options of a selection prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class PromptSelectionOptions
    {
        public string MessageForAdding { get; set; }

        public bool SingleOnly { get; set; }

        public bool SinglePickInSpace { get; set; }
    }
}
