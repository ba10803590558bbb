// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a calculated point, link or shape.
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A point, link or shape of an applied subassembly at one station.</summary>
    public partial class CalculatedSubentity
    {
        public CorridorCodeCollection CorridorCodes { get; internal set; }

        public AppliedSubassembly SubassemblyBelongedTo { get; internal set; }
    }
}
