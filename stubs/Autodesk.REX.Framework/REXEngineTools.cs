// Stand-in for the extension framework (Autodesk.REX.Framework): the engine's tools.
namespace Autodesk.REX.Framework
{
    public partial class REXEngineTools
    {
        public IREXProgress Progress = new REXProgress();
    }
}
