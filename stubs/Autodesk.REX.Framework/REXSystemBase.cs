// Stand-in for the extension framework (Autodesk.REX.Framework): the system objects an extension shares with the framework.
namespace Autodesk.REX.Framework
{
    public partial class REXSystemBase
    {
        public REXSystemBase()
        {
            Errors = new REXSystemErrors();
        }

        public IREXSystemErrors Errors { get; private set; }
    }
}
