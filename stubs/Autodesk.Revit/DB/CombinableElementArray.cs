// Stand-in for the BIM host's API (Autodesk.Revit.DB): a list of solids to combine.
namespace Autodesk.Revit.DB
{
    public partial class CombinableElementArray : APIArray<CombinableElement>
    {
    }
}
