// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.Geometry): an ordered list of points.
using System.Collections;
using System.Collections.Generic;
namespace Autodesk.AutoCAD.Geometry
{
    public partial class Point3dCollection : IEnumerable<Point3d>
    {
        private readonly List<Point3d> _points = new List<Point3d>();

        public int Count
        {
            get { return _points.Count; }
        }

        public Point3d this[int index]
        {
            get { return _points[index]; }
        }

        public int Add(Point3d point)
        {
            _points.Add(point);
            return _points.Count - 1;
        }

        public IEnumerator<Point3d> GetEnumerator()
        {
            return _points.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
