// Stand-in for the extension framework (Autodesk.REX.Framework): the engine's units of a context.
namespace Autodesk.REX.Framework
{
    public partial class REXContextUnits
    {
        public REXUnitsSystemType UnitsSystem;
    }
}
