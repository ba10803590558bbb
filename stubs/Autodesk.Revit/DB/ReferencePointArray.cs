// Stand-in for the BIM host's API (Autodesk.Revit.DB): a list of reference points.
namespace Autodesk.Revit.DB
{
    public partial class ReferencePointArray : APIArray<ReferencePoint>
    {
    }
}
