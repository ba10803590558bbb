// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): releasing a result buffer.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class ResultBuffer : System.IDisposable
    {
        public void Dispose()
        {
        }
    }
}
