// Stand-in for the CAD host's COM type library (Autodesk.AutoCAD.Interop): the application object's
// documents and caption. No COM server runs here: it has no COM documents (null).
namespace Autodesk.AutoCAD.Interop
{
    public partial class AcadApplication
    {
        public AcadDocument ActiveDocument
        {
            get { return null; }
        }

        public AcadDocuments Documents
        {
            get { return null; }
        }

        public string Caption
        {
            get { return "CAD host"; }
        }
    }
}
