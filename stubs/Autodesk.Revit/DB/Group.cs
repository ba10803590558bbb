// Stand-in for the BIM host's API (Autodesk.Revit.DB): a group of elements (an element that lists
// the ids of its members; the document file keeps them in its "members" attribute).
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Group : Element
    {
        internal readonly List<ElementId> MemberIds = new List<ElementId>();

        /// <summary>Removes the group (its members stay in the document) and gives the members' ids.</summary>
        public ICollection<ElementId> UngroupMembers() { Document.Delete(Id); return MemberIds.ToList(); }

        internal override void WriteXml(XElement x)
        {
            base.WriteXml(x);
            x.SetAttributeValue("members", string.Join(" ", MemberIds));
        }

        internal override void ReadXml(XElement x)
        {
            base.ReadXml(x);
            string members = (string)x.Attribute("members") ?? "";
            MemberIds.AddRange(members.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries).Select(s => new ElementId(int.Parse(s))));
        }
    }
}
