// Stand-in for the extension framework (Autodesk.REX.Framework): the engine's system part.
namespace Autodesk.REX.Framework
{
    public partial class REXEngineSystem
    {
        public REXEngineTools Tools = new REXEngineTools();
    }
}
