// Stand-in for the extension framework (Autodesk.REX.Framework): the extension part of a context (its name and module references).
namespace Autodesk.REX.Framework
{
    public partial class REXContext
    {
        public REXContextExtension Extension = new REXContextExtension();
    }
}
