// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.EditorInput): the command line of a document;
// a prompt takes the next answer typed ("^C" or the end of the input cancels).
namespace Autodesk.AutoCAD.EditorInput
{
    public partial class Editor
    {
        internal Editor(Autodesk.AutoCAD.ApplicationServices.Document document)
        {
            Document = document;
        }

        public Autodesk.AutoCAD.ApplicationServices.Document Document { get; private set; }

        /// <summary>The next answer, or null when the user cancelled.</summary>
        internal static string ReadAnswer(string message)
        {
            string answer = Autodesk.AutoCAD.ApplicationServices.HostCommandLine.ReadAnswer(message);
            return answer == null || answer.Trim().ToUpperInvariant() == "^C" ? null : answer;
        }

        public PromptResult GetString(PromptStringOptions options)
        {
            string answer = ReadAnswer(options.Message);
            return answer == null ? new PromptResult(PromptStatus.Cancel, "") : new PromptResult(PromptStatus.OK, answer);
        }
    }
}
