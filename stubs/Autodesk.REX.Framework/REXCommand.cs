// Stand-in for the extension framework (Autodesk.REX.Framework): a command the framework passes to an extension.
namespace Autodesk.REX.Framework
{
    public partial struct REXCommand
    {
        public string Name;
        public object[] Parameters;
    }
}
