// Stand-in for the BIM host's API (Autodesk.Revit.DB): the set of elements handed to an external
// command (the BIM host stand-in hands an empty one).
namespace Autodesk.Revit.DB
{
    public partial class ElementSet
    {
    }
}
