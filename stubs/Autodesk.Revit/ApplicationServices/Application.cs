// Stand-in for the BIM host's API (Autodesk.Revit.ApplicationServices): the BIM host application
// (creates and opens documents).
namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
    }
}
