// Stand-in for the BIM host's API (Autodesk.Revit.UI): the journal data the BIM host hands an external command
// (key=value pairs given on its command line), read by the extension framework's loader.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    public partial class ExternalCommandData
    {
        public IDictionary<string, string> JournalData { get; } = new Dictionary<string, string>();
    }
}
