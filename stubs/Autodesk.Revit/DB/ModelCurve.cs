// Stand-in for the BIM host's API (Autodesk.Revit.DB): a model curve drawn on a sketch plane.
namespace Autodesk.Revit.DB
{
    public partial class ModelCurve : CurveElement
    {
    }
}
