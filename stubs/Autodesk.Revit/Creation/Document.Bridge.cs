// Stand-in for the BIM host's API (Autodesk.Revit.Creation): grouping elements of a project.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        /// <summary>A group of the elements (they stay in the document).</summary>
        public Group NewGroup(ICollection<ElementId> elementIds)
        {
            Group group = _Document.Add(new Group { Name = "Group" });
            group.MemberIds.AddRange(elementIds);
            return group;
        }
    }
}
