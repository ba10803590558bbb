// Stand-in for the extension framework's manager (REX.Manager): removes the named modules from the installed list (the settings file); a
// name that is no installed module is reported and skipped.
using System;
using System.Collections.Generic;
using Autodesk.REX.Framework;

namespace REX.Manager
{
    public partial class Remover
    {
        public List<string> Modules = new List<string>();

        public REXResultType Run(REXContext context)
        {
            if (context == null)
                return REXResultType.Failure;
            REXEnvironment env = new REXEnvironment(context.Control.EngineVersion);
            env.LoadSettings();
            int removed = 0;
            foreach (string name in Modules)
            {
                int count = env.Settings.Modules.RemoveAll(m => m.Name == name);
                if (count == 0)
                    Console.WriteLine("Extension remover: no installed module \"" + name + "\"");
                removed += count;
            }
            if (removed > 0)
                env.Settings.Save();
            REXResultType result = removed == Modules.Count ? REXResultType.Success : REXResultType.Cancel;
            Console.WriteLine("Extension remover result: " + result + " (" + removed + " module(s) removed)");
            return result;
        }
    }
}
