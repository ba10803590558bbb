// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Geometry): an ordered list of points.
namespace Autodesk.AutoCAD.Geometry
{
    public partial class Point3dCollection : Runtime.ItemList<Point3d>
    {
        public int Add(Point3d point) { Items.Add(point); return Items.Count - 1; }
    }
}
