// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): the codes of a calculated point, link or shape.
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CorridorCodeCollection : Autodesk.AutoCAD.Runtime.ItemList<string>
    {
        public CorridorCodeCollection(IEnumerable<string> codes) : base(codes.ToList()) { }
    }
}
