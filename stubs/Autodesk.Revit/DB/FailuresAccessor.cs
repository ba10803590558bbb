// Stand-in for the BIM host's API (Autodesk.Revit.DB): the failures of a commit, as a handler sees them.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class FailuresAccessor
    {
        readonly List<FailureMessageAccessor> _Messages;

        public FailuresAccessor(IEnumerable<FailureMessageAccessor> messages)
        {
            _Messages = new List<FailureMessageAccessor>(messages);
        }

        public IList<FailureMessageAccessor> GetFailureMessages() { return _Messages.AsReadOnly(); }

        /// <summary>Removes a warning; an error stays.</summary>
        public void DeleteWarning(FailureMessageAccessor message)
        {
            if (message.GetSeverity() == FailureSeverity.Warning)
                _Messages.Remove(message);
        }
    }
}
