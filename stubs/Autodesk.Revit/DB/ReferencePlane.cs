// Stand-in for the BIM host's API (Autodesk.Revit.DB): a reference plane through three points.
namespace Autodesk.Revit.DB
{
    public partial class ReferencePlane : Element
    {
        public XYZ BubbleEnd { get; internal set; }
        public XYZ FreeEnd { get; internal set; }
        public XYZ ThirdPoint { get; internal set; }
        public View View { get; internal set; }
    }
}
