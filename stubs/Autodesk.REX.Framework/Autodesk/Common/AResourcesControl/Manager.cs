// Stand-in for the framework's resource control (Autodesk.Common.AResourcesControl): resources of an assembly by language code; the
// codes are the order of the languages below, 1 being English.
using System;
using System.IO;
using System.Reflection;

namespace Autodesk.Common.AResourcesControl
{
    public partial class Manager
    {
        internal static readonly string[] Languages = { "en", "fr", "de", "it", "es", "pl", "ru", "pt", "cs", "ja", "zh", "ko" };
        private readonly Assembly assembly;
        private readonly string subPath;

        public Manager(Assembly assembly, long language, string subPath)
        {
            this.assembly = assembly;
            this.subPath = subPath;
            Language = language;
        }

        public long Language { get; set; }

        /// <summary>Code of a culture's language ("de-DE" gives 3); 1 (English) for one not listed.</summary>
        public static long GetLanguage(string cultureName)
        {
            string language = (cultureName ?? "").Split('-')[0].ToLowerInvariant();
            int index = Array.IndexOf(Languages, language);
            return index < 0 ? 1 : index + 1;
        }

        /// <summary>The folder holding the resources of the language; null when there is none.</summary>
        public object Check()
        {
            if (Language < 1 || Language > Languages.Length)
                return null;
            string folder = Path.Combine(Path.Combine(Path.GetDirectoryName(assembly.Location), subPath), Languages[Language - 1]);
            return Directory.Exists(folder) ? folder : null;
        }
    }
}
