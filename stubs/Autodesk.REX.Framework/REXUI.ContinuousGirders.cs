// Stand-in for the extension framework (Autodesk.REX.Framework): the layout styles of an extension's window.
namespace Autodesk.REX.Framework
{
    public static partial class REXUI
    {
        public enum SetupOptions
        {
            Tree,
            Steps
        }
    }
}
