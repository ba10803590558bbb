// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): boxes, extrusions and mesh solids as
// they were made (their sizes, region, height, vertices and faces); there is no solid modeller here.
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Solid3d
    {
        /// <summary>Length (X), width (Y) and height (Z) of a box centred at the origin.</summary>
        public Vector3d BoxSize { get; private set; }

        public Region ExtrusionRegion { get; private set; }
        public double ExtrusionHeight { get; private set; }
        public double ExtrusionTaper { get; private set; }

        public IList<Point3d> MeshVertices { get; internal set; }
        public IList<int> MeshFaces { get; internal set; }

        public void CreateBox(double lengthAlongX, double lengthAlongY, double lengthAlongZ)
        {
            BoxSize = new Vector3d(lengthAlongX, lengthAlongY, lengthAlongZ);
        }

        /// <summary>Extrudes the region along its normal by the height.</summary>
        public void Extrude(Region region, double height, double taperAngle)
        {
            ExtrusionRegion = region;
            ExtrusionHeight = height;
            ExtrusionTaper = taperAngle;
        }
    }
}
