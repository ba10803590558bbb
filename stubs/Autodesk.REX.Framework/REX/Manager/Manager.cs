// Stand-in for the extension framework's manager (REX.Manager): lists the installed modules for the given context (the manager's window is a
// printed list here) and reports its result.
using System;
using Autodesk.REX.Framework;

namespace REX.Manager
{
    public partial class Manager
    {
        public event REXManagerHandler ManagerEvent;

        public REXResultType Run(REXContext context)
        {
            if (context == null)
                return REXResultType.Failure;
            REXEnvironment env = new REXEnvironment(context.Control.EngineVersion);
            env.LoadSettings();
            Console.WriteLine("Extension manager (version " + context.Product.VersionName + ", mode " + context.Control.Mode + "): " + env.Settings.Modules.Count + " module(s) installed");
            foreach (REXModule module in env.Settings.Modules)
            {
                Console.WriteLine("  " + module.Name + " - " + module.Text);
                REXManagerEventArgs args = new REXManagerEventArgs { Module = module.Name, Message = "listed" };
                if (ManagerEvent != null)
                    ManagerEvent(this, ref args);
            }
            Console.WriteLine("Extension manager result: " + REXResultType.Success);
            return REXResultType.Success;
        }
    }
}
