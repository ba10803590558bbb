// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a curve entity.
namespace Autodesk.AutoCAD.DatabaseServices
{
    public abstract partial class Curve : Entity
    {
    }
}
