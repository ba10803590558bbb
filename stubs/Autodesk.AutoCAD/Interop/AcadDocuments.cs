// Stand-in for the CAD host's COM type library (Autodesk.AutoCAD.Interop): the open documents. No COM server runs here; the interfaces only let the clients compile.
namespace Autodesk.AutoCAD.Interop
{
    public partial interface AcadDocuments
    {
        AcadDocument Item(object index);
    }
}
