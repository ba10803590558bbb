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
            return Run(context, Modules, "modifier", "modified", false, (installed, name) => installed.Exists(m => m.Name == name) ? 1 : 0);
        }

        /// <summary>The job on named modules (the Remover's too): apply counts the installed modules it changed for a name.</summary>
        internal static REXResultType Run(REXContext context, List<string> modules, string job, string done, bool save, Func<List<REXModule>, string, int> apply)
        {
            if (context == null)
                return REXResultType.Failure;
            REXEnvironment env = new REXEnvironment(context.Control.EngineVersion);
            env.LoadSettings();
            int changed = 0;
            foreach (string name in modules)
            {
                int count = apply(env.Settings.Modules, name);
                if (count == 0)
                    Console.WriteLine("Extension " + job + ": no installed module \"" + name + "\"");
                changed += count;
            }
            if (save && changed > 0)
                env.Settings.Save();
            REXResultType result = changed == modules.Count ? REXResultType.Success : REXResultType.Cancel;
            Console.WriteLine("Extension " + job + " result: " + result + " (" + changed + " module(s) " + done + ")");
            return result;
        }
    }
}
