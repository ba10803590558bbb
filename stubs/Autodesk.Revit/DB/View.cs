// Stand-in for the BIM host's API (Autodesk.Revit.DB): a view with its crop box.
namespace Autodesk.Revit.DB
{
    public partial class View : Element
    {
        public BoundingBoxXYZ CropBox { get; set; } = new BoundingBoxXYZ();
    }
}
