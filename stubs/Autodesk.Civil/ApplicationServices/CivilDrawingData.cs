// Stand-in for the CAD host's road API (Autodesk.Civil.ApplicationServices): the road objects as a drawing
// file of the host stand-in stores them, a named object whose element CivilDrawingReader reads;
// it is written back unchanged when the drawing is saved.
using System.Xml.Linq;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.ApplicationServices
{
    public partial class CivilDrawingData : DBObject
    {
        internal XElement Element { get; private set; }

        internal override void ReadFrom(XElement element)
        {
            Element = new XElement(element);
        }

        internal override void WriteTo(XElement element)
        {
            if (Element != null)
            {
                foreach (var attribute in Element.Attributes())
                    if (attribute.Name != "Type" && attribute.Name != "Name")
                        element.SetAttributeValue(attribute.Name, attribute.Value);
                element.Add(Element.Elements());
            }
        }
    }
}
