// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a link of a subassembly definition.
namespace Autodesk.Civil.DatabaseServices
{
    internal partial class AssemblyLink
    {
        public string[] Codes;
        public int[] Points;
    }
}
