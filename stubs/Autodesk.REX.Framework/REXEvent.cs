// Stand-in for the extension framework (Autodesk.REX.Framework): an event the framework passes to an extension.
namespace Autodesk.REX.Framework
{
    public partial struct REXEvent
    {
        public string Name;
        public object[] Parameters;
    }
}
