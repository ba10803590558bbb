// Stand-in for the extension framework (Autodesk.REX.Framework): the version data of the configuration.
namespace Autodesk.REX.Framework
{
    public partial class REXConfigurationControl
    {
        public string VersionName = REXConst.ENG_DedicatedVersionName;
        public string CallerLocation = "";
    }
}
