// Stand-in for the CAD host's COM type library (Autodesk.AutoCAD.Interop): the application object. No COM server runs here; the interfaces only let the clients compile.
namespace Autodesk.AutoCAD.Interop
{
    public partial interface AcadApplication
    {
    }
}
