// Stand-in for the BIM host's API (Autodesk.Revit.UI): a command the BIM host runs on its active
// document.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }
}
