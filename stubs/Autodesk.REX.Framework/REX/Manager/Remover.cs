// Stand-in for the extension framework's manager (REX.Manager): removes the named modules from the installed list (the settings file); a
// name that is no installed module is reported and skipped.
using System.Collections.Generic;
using Autodesk.REX.Framework;

namespace REX.Manager
{
    public partial class Remover
    {
        public List<string> Modules = new List<string>();

        public REXResultType Run(REXContext context)
        {
            return Modifier.Run(context, Modules, "remover", "removed", true, (installed, name) => installed.RemoveAll(m => m.Name == name));
        }
    }
}
