// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): strings sent to a document
// to execute run after the current command.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class Document
    {
        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            HostCommandLine.SentToExecute.Enqueue(command);
        }
    }
}
