// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an assembly of subassemblies.
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class Assembly : Entity
    {
        internal readonly List<Subassembly> SubassemblyList = new List<Subassembly>();

        public string Name { get; set; }

        public ObjectId CodeSetStyleId { get; internal set; }

        internal AppliedAssembly Apply(double station, double gradeElevation)
        {
            var applied = new AppliedAssembly { AssemblyId = ObjectId, Station = station };
            foreach (var subassembly in SubassemblyList)
                applied.Subassemblies.Add(subassembly.Apply(station, gradeElevation));
            return applied;
        }
    }
}
