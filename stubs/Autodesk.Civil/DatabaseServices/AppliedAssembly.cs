// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an applied assembly.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>An assembly applied at one station of a region.</summary>
    public partial class AppliedAssembly
    {
        internal List<AppliedSubassembly> Subassemblies = new List<AppliedSubassembly>();

        public ObjectId AssemblyId { get; internal set; }

        public double Station { get; internal set; }

        public IEnumerable<AppliedSubassembly> GetAppliedSubassemblies()
        {
            return Subassemblies;
        }
    }
}
