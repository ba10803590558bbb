// Stand-in for the extension framework (Autodesk.REX.Framework): result of a framework call; the e-prefixed names are the older spelling of the same values.
namespace Autodesk.REX.Framework
{
    public enum REXResultType
    {
        Success,
        Failure,
        Cancel,
        eSUCCESS = Success,
        eFAILURE = Failure,
        eCANCEL = Cancel
    }
}
