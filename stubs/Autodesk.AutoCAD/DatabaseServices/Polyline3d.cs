// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a 3D polyline: its vertices, kind and closure.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Polyline3d : Entity
    {
        private readonly List<Point3d> _vertices;

        public Polyline3d(Poly3dType type, Point3dCollection vertices, bool closed)
        {
            PolyType = type;
            _vertices = new List<Point3d>(vertices);
            Closed = closed;
        }

        public Poly3dType PolyType { get; set; }

        public bool Closed { get; set; }

        /// <summary>The vertices as given; Transform says where the entity was moved since.</summary>
        public IList<Point3d> Vertices
        {
            get { return _vertices; }
        }
    }
}
