// Stand-in for the BIM host's API (Autodesk.Revit.DB): a placed instance of a family type; the
// document file keeps its type's id in the "symbol" attribute.
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance : Element
    {
        internal ElementId SymbolId = ElementId.InvalidElementId;

        internal override void WriteXml(XElement x)
        {
            base.WriteXml(x);
            x.SetAttributeValue("symbol", SymbolId.IntegerValue);
        }

        internal override void ReadXml(XElement x)
        {
            base.ReadXml(x);
            SymbolId = new ElementId((int?)x.Attribute("symbol") ?? -1);
        }
    }
}
