// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): the kind of a 3D polyline.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public enum Poly3dType
    {
        SimplePoly,
        CubicSplinePoly
    }
}
