// Stand-in for the BIM host's API (Autodesk.Revit.DB): a type of a loaded family; the document
// file keeps its family's id in the "family" attribute.
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FamilySymbol : ElementType
    {
        internal ElementId FamilyId = ElementId.InvalidElementId;

        internal override void WriteXml(XElement x)
        {
            base.WriteXml(x);
            x.SetAttributeValue("family", FamilyId.IntegerValue);
        }

        internal override void ReadXml(XElement x)
        {
            base.ReadXml(x);
            FamilyId = new ElementId((int?)x.Attribute("family") ?? -1);
        }
    }
}
