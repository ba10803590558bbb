// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): a text prompt takes the next answer
// typed ("^C" or the end of the input cancels).
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class Editor
    {
        public PromptResult GetString(PromptStringOptions options)
        {
            string answer = Autodesk.AutoCAD.ApplicationServices.HostCommandLine.ReadAnswer(options.Message);
            if (answer == null || answer.Trim().ToUpperInvariant() == "^C")
                return new PromptResult(PromptStatus.Cancel, "");
            return new PromptResult(PromptStatus.OK, answer);
        }
    }
}
