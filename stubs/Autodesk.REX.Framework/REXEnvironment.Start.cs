// Stand-in for the extension framework (Autodesk.REX.Framework): the framework's environment: engine loading, settings, paths, the
// registry values it keeps (in memory here) and its log dialog (a line on standard error here).
using System;
using System.Collections.Generic;
using System.IO;

namespace Autodesk.REX.Framework
{
    public partial class REXEnvironment
    {
        public enum PathType
        {
            DedicatedApp
        }

        private static readonly Dictionary<string, object> registry = new Dictionary<string, object>();
        private readonly string versionName;

        public REXEnvironment(string versionName)
        {
            this.versionName = versionName;
        }

        /// <summary>The environment whose engine was loaded last; null before any.</summary>
        public static REXEnvironment Current { get; private set; }

        public REXSettings Settings { get; private set; }

        internal static string FrameworkFolder
        {
            get { return Path.GetDirectoryName(typeof(REXEnvironment).Assembly.Location); }
        }

        public bool LoadEngine(ref REXContext context)
        {
            if (context == null)
                return false;
            if (string.IsNullOrEmpty(context.Control.EngineVersion))
                context.Control.EngineVersion = versionName;
            Current = this;
            return true;
        }

        public void LoadSettings()
        {
            Settings = new REXSettings(this);
            Settings.Load();
        }

        public object GetRegistryData(string name)
        {
            object value;
            lock (registry)
                return registry.TryGetValue(name, out value) ? value : null;
        }

        public void SetRegistryData(string name, object value)
        {
            lock (registry)
                registry[name] = value;
        }

        public static void ShowLogDialog(string message)
        {
            Console.Error.WriteLine("[framework log] " + message);
        }

        public string GetPath(PathType type)
        {
            return Path.Combine(FrameworkFolder, versionName);
        }

        /// <summary>The user's folder of this framework version (under the user's application data).</summary>
        public string GetUserLocation(bool create, bool common)
        {
            string root = Environment.GetFolderPath(common ? Environment.SpecialFolder.CommonApplicationData : Environment.SpecialFolder.ApplicationData);
            string path = Path.Combine(Path.Combine(root, "REXFramework"), versionName);
            if (create)
                Directory.CreateDirectory(path);
            return path;
        }
    }
}
