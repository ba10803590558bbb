// Stand-in for the BIM host's API (Autodesk.Revit.DB): a family loaded into a document; it keeps
// the family's own document, which the document file nests in the Family tag.
using System.Xml.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Family : Element
    {
        internal Document FamilyDocument;

        internal override void WriteXml(XElement x)
        {
            base.WriteXml(x);
            if (FamilyDocument != null)
            {
                x.Add(DocumentFile.ToXml(FamilyDocument));
            }
        }

        internal override void ReadXml(XElement x)
        {
            base.ReadXml(x);
            XElement document = x.Element("Document");
            FamilyDocument = document == null ? null : DocumentFile.FromXml(document);
        }
    }
}
