// Stand-in for the BIM host's API (Autodesk.Revit.DB): one failure a transaction reports.
namespace Autodesk.Revit.DB
{
    public partial class FailureMessageAccessor
    {
        readonly FailureSeverity _Severity;

        public FailureMessageAccessor(FailureSeverity severity, string description)
        {
            _Severity = severity;
            Description = description;
        }

        public string Description { get; private set; }

        public FailureSeverity GetSeverity() { return _Severity; }
    }
}
