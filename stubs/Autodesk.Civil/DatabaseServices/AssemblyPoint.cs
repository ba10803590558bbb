// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a point of a subassembly definition.
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A point of a subassembly: codes and its offset and elevation against the profile grade.</summary>
    internal partial class AssemblyPoint
    {
        public string[] Codes;
        public double Offset;
        public double Elevation;
    }
}
