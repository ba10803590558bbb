// Stand-in for the extension framework (Autodesk.REX.Framework): resolves the framework's assemblies for a start (AssemblyResolve handler).
using System;
using System.IO;
using System.Reflection;

namespace Autodesk.REX.Framework
{
    public static partial class REXAssemblies
    {
        public static Assembly Resolve(object sender, ResolveEventArgs args, Assembly caller)
        {
            return Resolve(sender, args, REXConst.ENG_DedicatedVersionName, caller);
        }

        /// <summary>Looks for the requested assembly next to the caller, then next to the framework; null when neither holds it.</summary>
        public static Assembly Resolve(object sender, ResolveEventArgs args, string versionName, Assembly caller)
        {
            string name = new AssemblyName(args.Name).Name;
            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
                if (loaded.GetName().Name == name)
                    return loaded;
            foreach (string folder in new[] { Path.GetDirectoryName(caller.Location), REXEnvironment.FrameworkFolder })
            {
                string file = Path.Combine(folder, name + ".dll");
                if (File.Exists(file))
                    return Assembly.LoadFrom(file);
            }
            return null;
        }
    }
}
