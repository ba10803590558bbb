// Stand-in for the BIM host's API (Autodesk.Revit.DB): a sketch plane of a document.
namespace Autodesk.Revit.DB
{
    public partial class SketchPlane : Element
    {
        public Plane Plane { get; private set; }

        public static SketchPlane Create(Document document, Plane plane)
        {
            return document.Add(new SketchPlane { Plane = plane });
        }

        public Plane GetPlane() { return Plane; }
    }
}
