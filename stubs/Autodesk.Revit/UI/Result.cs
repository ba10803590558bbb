// Stand-in for the BIM host's API (Autodesk.Revit.UI): what an external command returns.
namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1
    }
}
