// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): the answer to a prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class PromptResult
    {
        internal PromptResult(PromptStatus status, string stringResult)
        {
            Status = status;
            StringResult = stringResult;
        }

        public PromptStatus Status { get; private set; }

        public string StringResult { get; private set; }
    }
}
