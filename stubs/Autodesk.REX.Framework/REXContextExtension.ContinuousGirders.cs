// Stand-in for the extension framework (Autodesk.REX.Framework): how an extension's run ended.
namespace Autodesk.REX.Framework
{
    public partial class REXContextExtension
    {
        public REXResultType Result;
    }
}
