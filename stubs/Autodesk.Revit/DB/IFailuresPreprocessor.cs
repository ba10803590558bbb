// Stand-in for the BIM host's API (Autodesk.Revit.DB): a handler of the failures a transaction's commit reports.
namespace Autodesk.Revit.DB
{
    public partial interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }
}
