// Stand-in for the BIM host's API (Autodesk.Revit.UI): the running BIM host session with its
// active document.
namespace Autodesk.Revit.UI
{
    public partial class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application, UIDocument activeUIDocument)
        {
            Application = application;
            ActiveUIDocument = activeUIDocument;
        }

        public Autodesk.Revit.ApplicationServices.Application Application { get; }

        public UIDocument ActiveUIDocument { get; }
    }
}
