// Stand-in for the CAD host's .NET API (Autodesk.AutoCAD.DatabaseServices): a planar region: the closed outline
// it was made from (a boolean or other modelling is not done here).
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class Region : Entity
    {
        /// <summary>The outline's points in world coordinates, before the region's transform.</summary>
        public IList<Point3d> Outline { get; private set; }

        public Vector3d Normal { get; private set; }

        /// <summary>A region for each closed polyline of the curves; an open outline throws.</summary>
        public static DBObjectCollection CreateFromCurves(DBObjectCollection curves)
        {
            DBObjectCollection regions = new DBObjectCollection();
            foreach (DBObject curve in curves)
            {
                Polyline polyline = curve as Polyline;
                if (polyline == null || !polyline.IsClosedOutline)
                    throw new ArgumentException("A region needs closed curves.");
                List<Point3d> outline = new List<Point3d>();
                for (int i = 0; i < polyline.NumberOfVertices - 1; i++)
                    outline.Add(polyline.GetPoint3dAt(i));
                regions.Add(new Region { Outline = outline, Normal = polyline.Normal });
            }
            return regions;
        }
    }
}
