// Stand-in for the BIM host's API (Autodesk.Revit.UI): what the BIM host hands an external command.
namespace Autodesk.Revit.UI
{
    public partial class ExternalCommandData
    {
        public ExternalCommandData(UIApplication application)
        {
            Application = application;
        }

        public UIApplication Application { get; }
    }
}
