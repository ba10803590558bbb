// Stand-in for the extension framework (Autodesk.REX.Framework): the engine part of a context.
namespace Autodesk.REX.Framework
{
    public partial class REXContextEngine
    {
        public REXContextUnits Units = new REXContextUnits();
    }
}
