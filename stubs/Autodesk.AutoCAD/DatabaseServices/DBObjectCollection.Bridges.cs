// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): releasing a collection (its objects stay).
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DBObjectCollection : System.IDisposable
    {
        public void Dispose()
        {
        }
    }
}
