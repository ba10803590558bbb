// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): a drawing document's window and state.
using System;
using Autodesk.AutoCAD.Windows;

namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class Document : IDisposable
    {
        private readonly Window _window = new Window();

        public Window Window
        {
            get { return _window; }
        }

        /// <summary>True while it is the active document.</summary>
        public bool IsActive
        {
            get { return Application.DocumentManager.MdiActiveDocument == this; }
        }

        public void Dispose()
        {
            Database.Dispose();
        }
    }
}
