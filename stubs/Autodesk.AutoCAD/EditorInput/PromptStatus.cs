// Stand-in for the CAD host's .NET API. (EditorInput): the outcome of a prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus
    {
        OK = 5100,
        Cancel = -5002,
        None = 5000,
        Error = -5001,
    }
}
