// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): an open drawing with its
// database and editor; strings sent to execute run after the current command.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class Document
    {
        internal Document(Autodesk.AutoCAD.DatabaseServices.Database database, string name)
        {
            Database = database;
            Name = name;
            Editor = new Autodesk.AutoCAD.EditorInput.Editor(this);
        }

        public Autodesk.AutoCAD.DatabaseServices.Database Database { get; private set; }

        public Autodesk.AutoCAD.EditorInput.Editor Editor { get; private set; }

        public string Name { get; private set; }

        public void SendStringToExecute(string command, bool activate, bool wrapUpInactiveDoc, bool echoCommand)
        {
            HostCommandLine.SentToExecute.Enqueue(command);
        }
    }
}
