// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a mesh of vertices and faces (each face
// its vertex count and vertex indices), which converts to a solid that keeps them.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class SubDMesh : Entity
    {
        readonly List<Point3d> _Vertices = new List<Point3d>();
        readonly List<int> _Faces = new List<int>();

        public void SetSubDMesh(Point3dCollection vertices, Int32Collection faces, int smoothLevel)
        {
            _Vertices.Clear();
            _Vertices.AddRange(vertices);
            _Faces.Clear();
            _Faces.AddRange(faces);
        }

        /// <summary>A solid of the mesh; faces that do not fit the vertex list throw.</summary>
        public Solid3d ConvertToSolid(bool convertAsSmooth, bool optimize)
        {
            for (int i = 0; i < _Faces.Count; i += _Faces[i] + 1)
            {
                if (_Faces[i] < 3 || i + _Faces[i] >= _Faces.Count)
                    throw new InvalidOperationException("The mesh's face list is not well formed.");
                for (int k = 1; k <= _Faces[i]; k++)
                    if (_Faces[i + k] < 0 || _Faces[i + k] >= _Vertices.Count)
                        throw new InvalidOperationException("A face of the mesh names a vertex it does not have.");
            }
            return new Solid3d { MeshVertices = new List<Point3d>(_Vertices), MeshFaces = new List<int>(_Faces) };
        }
    }
}
