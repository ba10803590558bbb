// Stand-in for the extension framework (Autodesk.REX.Framework): loads an installed module by its name (the settings file's module list).
using System;
using System.IO;
using System.Reflection;

namespace Autodesk.REX.Framework
{
    public static partial class REXAccessibility
    {
        /// <summary>Null when no installed module has this name or its class cannot be made.</summary>
        public static REXApplicationInstance LoadStandardExtension(string name)
        {
            REXEnvironment env = new REXEnvironment(REXConst.ENG_DedicatedVersionName);
            env.LoadSettings();
            REXModule module = env.Settings.Modules.Find(m => m.Name == name);
            if (module == null)
                return null;
            try
            {
                Assembly assembly = Assembly.LoadFrom(Path.Combine(REXEnvironment.FrameworkFolder, module.Assembly));
                IREXApplication application = Activator.CreateInstance(assembly.GetType(module.Class, true)) as IREXApplication;
                return application == null ? null : new REXApplicationInstance(module, application);
            }
            catch (Exception ex)
            {
                REXEnvironment.ShowLogDialog("Module " + name + " could not be loaded: " + ex.Message);
                return null;
            }
        }
    }
}
