// Stand-in for the BIM host's API (Autodesk.Revit.DB): a piece of geometry.
namespace Autodesk.Revit.DB
{
    public abstract partial class GeometryObject
    {
    }
}
