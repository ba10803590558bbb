// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices): the transactions of a document's drawing.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.AutoCAD.ApplicationServices
{
    public partial class Document
    {
        public TransactionManager TransactionManager
        {
            get { return Database.TransactionManager; }
        }
    }
}
