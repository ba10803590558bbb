// Stand-in for the CAD host's COM type library (Autodesk.AutoCAD.Interop): a document. No COM server runs here; the interfaces only let the clients compile.
using Autodesk.AutoCAD.Interop.Common;
namespace Autodesk.AutoCAD.Interop
{
    public partial interface AcadDocument
    {
        AcadUtility Utility { get; }

        void SendCommand(string command);
    }
}
