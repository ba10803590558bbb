// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.ApplicationServices.Core): the host application's documents,
// the same collection as ApplicationServices.Application's.
namespace Autodesk.AutoCAD.ApplicationServices.Core
{
    public partial class Application
    {
        public static DocumentCollection DocumentManager
        {
            get { return Autodesk.AutoCAD.ApplicationServices.Application.DocumentManager; }
        }
    }
}
