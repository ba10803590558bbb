// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): the options of a text prompt.
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class PromptStringOptions
    {
        public PromptStringOptions(string message)
        {
            Message = message;
        }

        public string Message { get; set; }
    }
}
