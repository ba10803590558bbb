// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a list of CalculatedShape objects.
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CalculatedShapeCollection : Autodesk.AutoCAD.Runtime.ItemList<CalculatedShape>
    {
        public CalculatedShapeCollection(IEnumerable<CalculatedShape> items) : base(items.ToList()) { }
    }
}
