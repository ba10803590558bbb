// Stand-in for the BIM host's API (Autodesk.Revit.DB): how grave a reported failure is.
namespace Autodesk.Revit.DB
{
    public enum FailureSeverity
    {
        None,
        Warning,
        Error,
        DocumentCorruption
    }
}
