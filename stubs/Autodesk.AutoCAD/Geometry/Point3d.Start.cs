// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Geometry): a point in space. Its members come with the
// parts that use them; the start only imports the namespace.
namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Point3d
    {
    }
}
