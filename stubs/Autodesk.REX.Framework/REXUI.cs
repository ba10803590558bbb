// Stand-in for the extension framework (Autodesk.REX.Framework): names of the controls of an extension's main window.
namespace Autodesk.REX.Framework
{
    public static partial class REXUI
    {
        public const string NameMenu = "REXMenu";
        public const string NameVSplit = "REXVSplit";
        public const string NameToolbox = "REXToolbox";
    }
}
