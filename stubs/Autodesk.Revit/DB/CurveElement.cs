// Stand-in for the BIM host's API (Autodesk.Revit.DB): an element holding a curve.
namespace Autodesk.Revit.DB
{
    public partial class CurveElement : Element
    {
        public Curve GeometryCurve { get; internal set; }
        public SketchPlane SketchPlane { get; internal set; }
    }
}
