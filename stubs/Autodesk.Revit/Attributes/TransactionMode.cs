// Stand-in for the BIM host's API (Autodesk.Revit.Attributes): how an external command's changes
// are wrapped in transactions (Manual: the command starts its own).
namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Manual
    }
}
