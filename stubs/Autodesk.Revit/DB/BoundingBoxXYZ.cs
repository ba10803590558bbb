// Stand-in for the BIM host's API (Autodesk.Revit.DB): a box with its placement.
namespace Autodesk.Revit.DB
{
    public partial class BoundingBoxXYZ
    {
        public Transform Transform { get; set; } = Transform.Identity;
        public XYZ Min { get; set; } = XYZ.Zero;
        public XYZ Max { get; set; } = XYZ.Zero;
    }
}
