// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): how a prompt ended.
namespace Autodesk.AutoCAD.EditorInput
{
    public enum PromptStatus
    {
        OK,
        Cancel,
        None,
        Error
    }
}
