// Stand-in for the extension framework (Autodesk.REX.Framework): constants shared by the framework and its starts.
namespace Autodesk.REX.Framework
{
    public partial class REXConst
    {
        /// <summary>The framework version this stand-in is (the folder name of its version-bound paths).</summary>
        public const string ENG_DedicatedVersionName = "2017";

        /// <summary>Class name under which the CAD host hands out its road application object.</summary>
        public const string REX_Civil3DProgIdApp = "AeccXUiLand.AeccApplication.11.0";
    }
}
