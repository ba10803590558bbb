// Stand-in for the BIM host's API (Autodesk.Revit.UI.Selection): the ids of the selected elements.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection
    {
        readonly List<ElementId> _Ids = new List<ElementId>();

        public ICollection<ElementId> GetElementIds() { return _Ids; }

        public void SetElementIds(ICollection<ElementId> ids)
        {
            _Ids.Clear();
            _Ids.AddRange(ids);
        }
    }
}
