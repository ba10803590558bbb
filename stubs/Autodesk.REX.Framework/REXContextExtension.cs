// Stand-in for the extension framework (Autodesk.REX.Framework): the extension part of a context: its name and the
// module's references (text entries by key, e.g. REX_ModuleDescription).
using System.Collections.Generic;

namespace Autodesk.REX.Framework
{
    public partial class REXContextExtension
    {
        public string Name = "";
        public Dictionary<string, object> References = new Dictionary<string, object>();
    }
}
