// Stand-in for the extension framework (Autodesk.REX.Framework): the configuration a start reads its version from.
using System.Reflection;

namespace Autodesk.REX.Framework
{
    public static partial class REXConfiguration
    {
        public static REXConfigurationControl Control = new REXConfigurationControl();

        public static void Initialize(Assembly caller)
        {
            Control.VersionName = REXConst.ENG_DedicatedVersionName;
            Control.CallerLocation = System.IO.Path.GetDirectoryName(caller.Location);
        }
    }
}
