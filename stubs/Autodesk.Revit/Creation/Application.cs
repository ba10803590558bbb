// Stand-in for the BIM host's API (Autodesk.Revit.Creation): creating geometry objects.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.Creation
{
    public partial class Application
    {
        /// <summary>The plane of coplanar curves.</summary>
        public Plane NewPlane(CurveArray curves)
        {
            return CurveLoop.Create(new System.Collections.Generic.List<Curve>(curves)).GetPlane();
        }
    }
}
