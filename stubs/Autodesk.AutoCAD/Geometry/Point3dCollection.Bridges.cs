// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Geometry): releasing a point collection.
namespace Autodesk.AutoCAD.Geometry
{
    public partial class Point3dCollection : System.IDisposable
    {
        public void Dispose()
        {
        }
    }
}
