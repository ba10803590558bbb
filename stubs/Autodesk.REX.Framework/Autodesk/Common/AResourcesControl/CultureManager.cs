// Stand-in for the framework's resource control (Autodesk.Common.AResourcesControl): resources of an assembly by language code or
// culture name.
using System.Globalization;
using System.Reflection;

namespace Autodesk.Common.AResourcesControl
{
    public partial class CultureManager
    {
        private readonly Assembly assembly;
        private readonly string cultureName;

        public CultureManager(Assembly assembly, long language)
            : this(assembly, language >= 1 && language <= Manager.Languages.Length ? Manager.Languages[language - 1] : null)
        {
        }

        public CultureManager(Assembly assembly, string cultureName)
        {
            this.assembly = assembly;
            this.cultureName = cultureName;
        }

        /// <summary>The culture whose resources are read; null when the name is no culture.</summary>
        public object Check()
        {
            if (string.IsNullOrEmpty(cultureName))
                return null;
            try
            {
                return CultureInfo.GetCultureInfo(cultureName);
            }
            catch (CultureNotFoundException)
            {
                return null;
            }
        }
    }
}
