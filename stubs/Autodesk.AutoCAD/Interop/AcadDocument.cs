// Stand-in for the CAD host's COM type library (Autodesk.AutoCAD.Interop): a document. No COM server runs here; the interfaces only let the clients compile.
namespace Autodesk.AutoCAD.Interop
{
    public partial interface AcadDocument
    {
    }
}
