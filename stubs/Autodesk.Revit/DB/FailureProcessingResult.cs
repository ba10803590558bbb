// Stand-in for the BIM host's API (Autodesk.Revit.DB): what a failures handler tells the commit to do next.
namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithCommit,
        ProceedWithRollBack,
        WaitForUserInput
    }
}
