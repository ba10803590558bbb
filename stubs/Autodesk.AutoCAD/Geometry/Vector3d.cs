// Stand-in for the CAD host's .NET API.
namespace Autodesk.AutoCAD.Geometry
{
    public partial struct Vector3d
    {
    }
}
