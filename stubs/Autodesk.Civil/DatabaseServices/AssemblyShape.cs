// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a shape of a subassembly definition.
namespace Autodesk.Civil.DatabaseServices
{
    internal partial class AssemblyShape
    {
        public string[] Codes;
        public int[] Links;
    }
}
