// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a list of CalculatedLink objects.
using System.Collections.Generic;
using System.Linq;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CalculatedLinkCollection : Autodesk.AutoCAD.Runtime.ItemList<CalculatedLink>
    {
        public CalculatedLinkCollection(IEnumerable<CalculatedLink> items) : base(items.ToList()) { }
    }
}
