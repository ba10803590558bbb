// Stand-in for the BIM host's API (Autodesk.Revit.DB): the point a family instance stands at; setting it moves the instance.
namespace Autodesk.Revit.DB
{
    public partial class LocationPoint : Location
    {
        readonly FamilyInstance _Instance;

        internal LocationPoint(FamilyInstance instance)
        {
            _Instance = instance;
        }

        public XYZ Point
        {
            get { return _Instance.Point; }
            set { XYZ old = _Instance.Point; _Instance.Document.Change(() => _Instance.Point = old); _Instance.Point = value; }
        }
    }
}
