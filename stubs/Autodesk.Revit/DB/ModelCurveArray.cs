// Stand-in for the BIM host's API (Autodesk.Revit.DB): a list of model curves.
namespace Autodesk.Revit.DB
{
    public partial class ModelCurveArray : APIArray<ModelCurve>
    {
    }
}
