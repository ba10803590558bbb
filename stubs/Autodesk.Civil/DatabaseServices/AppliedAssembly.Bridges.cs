// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an applied assembly's points of a code.
using System.Linq;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class AppliedAssembly
    {
        /// <summary>The calculated points of all its subassemblies that carry the code.</summary>
        public CalculatedPointCollection GetPointsByCode(string code)
        {
            return new CalculatedPointCollection(Subassemblies.SelectMany(s => s.Points).Where(p => p.CorridorCodes.Contains(code)));
        }
    }
}
