// Stand-in for the BIM host's API (Autodesk.Revit.Attributes): when the model is regenerated
// during an external command.
namespace Autodesk.Revit.Attributes
{
    public enum RegenerationOption
    {
        Manual
    }
}
