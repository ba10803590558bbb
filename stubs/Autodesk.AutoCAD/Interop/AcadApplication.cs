// Stand-in for the CAD host's .NET API's COM interop (Autodesk.AutoCAD.Interop): the host's application
// object. There is no COM registry here: an interface object is made from the loaded class whose
// ProgId names it (a trailing version number is ignored).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Autodesk.AutoCAD.Interop
{
    public partial class AcadApplication
    {
        private readonly AcadPreferences preferences = new AcadPreferences();
        internal readonly List<string> LoadedModules = new List<string>();

        public AcadPreferences Preferences
        {
            get { return preferences; }
        }

        public dynamic GetInterfaceObject(string progId)
        {
            string wanted = Regex.Replace(progId ?? "", @"(\.\d+)+$", "");
            try { Assembly.Load("Autodesk.Civil"); }
            catch (Exception) { }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = assembly.GetTypes(); }
                catch (ReflectionTypeLoadException) { continue; }
                foreach (Type type in types)
                {
                    ProgIdAttribute id = (ProgIdAttribute)Attribute.GetCustomAttribute(type, typeof(ProgIdAttribute), false);
                    if (id != null && id.Value == wanted)
                        return Activator.CreateInstance(type, true);
                }
            }
            throw new COMException("Problem in loading application: " + progId);
        }

        /// <summary>Loads a native module: here only its name is kept; a missing file fails as in the host.</summary>
        public void LoadARX(string name)
        {
            if (!File.Exists(name))
                throw new COMException("LoadARX failed: " + name);
            LoadedModules.Add(name);
        }
    }
}
