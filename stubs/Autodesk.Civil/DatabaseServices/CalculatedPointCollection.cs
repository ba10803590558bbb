// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a list of CalculatedPoint objects.
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CalculatedPointCollection : Autodesk.AutoCAD.Runtime.ItemList<CalculatedPoint>
    {
        public CalculatedPointCollection(IEnumerable<CalculatedPoint> items) : base(items.ToList()) { }
    }
}
