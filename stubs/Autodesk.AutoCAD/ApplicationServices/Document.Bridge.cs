// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): locking a document.
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class Document
    {
        public bool IsLocked { get; internal set; }

        public DocumentLock LockDocument()
        {
            IsLocked = true;
            return new DocumentLock(this);
        }
    }
}
