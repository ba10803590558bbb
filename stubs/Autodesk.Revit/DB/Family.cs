// Stand-in for the BIM host's API (Autodesk.Revit.DB): a family loaded in a project and its types (symbols).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Family : Element
    {
        internal readonly List<ElementId> SymbolIds = new List<ElementId>();

        public bool IsConceptualMassFamily { get; internal set; }

        public ISet<ElementId> GetFamilySymbolIds() { return new HashSet<ElementId>(SymbolIds); }
    }
}
