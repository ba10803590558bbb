// Stand-in for the CAD host's .NET API. (ApplicationServices.Core): the host application's documents.
namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public partial class Application
    {
        private static readonly DocumentCollection _documentManager = new DocumentCollection();

        public static DocumentCollection DocumentManager
        {
            get { return _documentManager; }
        }
    }
}
