// Stand-in for the CAD host's COM type library (Autodesk.AutoCAD.Interop.Common): the user input utility. No COM server runs here; the interfaces only let the clients compile.
namespace Autodesk.AutoCAD.Interop.Common
{
    public partial interface AcadUtility
    {
        void Prompt(string message);

        /// <summary>The picked point as an array of three doubles.</summary>
        object GetPoint(object point, object prompt);
    }
}
