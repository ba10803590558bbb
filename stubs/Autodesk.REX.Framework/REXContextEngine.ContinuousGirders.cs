// Stand-in for the extension framework (Autodesk.REX.Framework): the engine's system tools (its progress bar).
namespace Autodesk.REX.Framework
{
    public partial class REXContextEngine
    {
        public REXEngineSystem System = new REXEngineSystem();
    }
}
