// Stand-in for the BIM host's API (Autodesk.Revit.DB): a level of a project.
namespace Autodesk.Revit.DB
{
    public partial class Level : Element
    {
        public double Elevation { get; set; }
    }
}
