// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): the lock on a document, released by Dispose.
using System;
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class DocumentLock : IDisposable
    {
        internal DocumentLock(Document document)
        {
            Document = document;
        }

        internal Document Document { get; private set; }

        public void Dispose()
        {
            Document.IsLocked = false;
        }
    }
}
