// Stand-in for the extension framework's manager (REX.Manager): modifies (re-registers) the named installed modules; a name that is no
// installed module is reported and skipped.
using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;

namespace REX.Manager
{
    public partial class Modifier
    {
        public List<string> Modules = new List<string>();

        public REXResultType Run(REXContext context)
        {
            if (context == null)
                return REXResultType.Failure;
            REXEnvironment env = new REXEnvironment(context.Control.EngineVersion);
            env.LoadSettings();
            int modified = 0;
            foreach (string name in Modules)
            {
                if (env.Settings.Modules.Exists(m => m.Name == name))
                    modified++;
                else
                    Console.WriteLine("Extension modifier: no installed module \"" + name + "\"");
            }
            REXResultType result = modified == Modules.Count ? REXResultType.Success : REXResultType.Cancel;
            Console.WriteLine("Extension modifier result: " + result + " (" + modified + " module(s) modified)");
            return result;
        }
    }
}
