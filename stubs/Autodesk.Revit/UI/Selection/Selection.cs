// Stand-in for the BIM host's API (Autodesk.Revit.UI.Selection): the ids of the selected elements.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public partial class Selection
    {
        private readonly List<ElementId> _ids = new List<ElementId>();

        /// <summary>The selection itself: clearing or adding to it changes what is selected.</summary>
        public ICollection<ElementId> GetElementIds()
        {
            return _ids;
        }
    }
}
