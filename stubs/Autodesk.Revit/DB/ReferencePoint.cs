// Stand-in for the BIM host's API (Autodesk.Revit.DB): a reference point of a mass family.
namespace Autodesk.Revit.DB
{
    public partial class ReferencePoint : Element
    {
        public XYZ Position { get; set; }
    }
}
