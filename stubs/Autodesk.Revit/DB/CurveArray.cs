// Stand-in for the BIM host's API (Autodesk.Revit.DB): a list of curves.
namespace Autodesk.Revit.DB
{
    public partial class CurveArray : APIArray<Curve>
    {
    }
}
