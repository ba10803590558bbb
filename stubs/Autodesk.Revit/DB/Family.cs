// Stand-in for the BIM host's API (Autodesk.Revit.DB): a family loaded in a project, with its types (symbols) and its family document.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Family : Element
    {
        internal readonly List<ElementId> SymbolIds = new List<ElementId>();

        public bool IsConceptualMassFamily { get; internal set; }

        /// <summary>The family document the family was loaded from.</summary>
        public Document FamilyDocument { get; internal set; }

        public ISet<ElementId> GetFamilySymbolIds() { return new HashSet<ElementId>(SymbolIds); }
    }
}
