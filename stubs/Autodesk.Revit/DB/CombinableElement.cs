// Stand-in for the BIM host's API (Autodesk.Revit.DB): a solid of a mass family that can be combined.
namespace Autodesk.Revit.DB
{
    public partial class CombinableElement : Element
    {
    }
}
