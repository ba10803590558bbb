// Stand-in for the BIM host's API (Autodesk.Revit.DB): a combination of solids.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class GeomCombination : CombinableElement
    {
        public List<CombinableElement> Elements { get; internal set; }
    }
}
