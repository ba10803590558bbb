// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a calculated link.
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CalculatedLink : CalculatedSubentity
    {
        public CalculatedPointCollection CalculatedPoints { get; internal set; }
    }
}
