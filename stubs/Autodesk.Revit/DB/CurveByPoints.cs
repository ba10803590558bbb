// Stand-in for the BIM host's API (Autodesk.Revit.DB): a curve through reference points.
namespace Autodesk.Revit.DB
{
    public partial class CurveByPoints : CurveElement
    {
        public ReferencePointArray Points { get; internal set; }
    }
}
