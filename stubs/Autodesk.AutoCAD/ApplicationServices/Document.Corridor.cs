// Stand-in for the CAD host's .NET API. (ApplicationServices): a drawing document.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.EditorInput;
using Autodesk.AutoCAD.Windows;
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class Document : IDisposable
    {
        /// <summary>
        /// The host gives Document no public constructor; in this stub any caller can make one.
        /// </summary>
        public Document(Database database, string name)
        {
            Database = database;
            Name = name;
            Editor = new Editor(this);
            Window = new Window();
        }

        public Database Database { get; private set; }

        public string Name { get; private set; }

        public Editor Editor { get; private set; }

        public Window Window { get; private set; }

        /// <summary>True while it is the active document.</summary>
        public bool IsActive
        {
            get { return Core.Application.DocumentManager.MdiActiveDocument == this; }
        }

        public void Dispose()
        {
            Database.Dispose();
        }
    }
}
