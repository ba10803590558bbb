// Stand-in for the BIM host's API (Autodesk.Revit.DB): a closed chain of curves and its plane.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class CurveLoop
    {
        readonly List<Curve> _Curves;

        CurveLoop(List<Curve> curves)
        {
            _Curves = curves;
        }

        public static CurveLoop Create(IList<Curve> curves)
        {
            return new CurveLoop(new List<Curve>(curves));
        }

        /// <summary>The plane of the loop: through its first point, normal to the first two edges that are not parallel.</summary>
        public Plane GetPlane()
        {
            XYZ origin = _Curves[0].GetEndPoint(0);
            XYZ first = _Curves[0].GetEndPoint(1) - origin;
            foreach (Curve c in _Curves)
            {
                XYZ n = first.CrossProduct(c.GetEndPoint(1) - origin);
                if (n.GetLength() > 1e-9)
                    return Plane.CreateByNormalAndOrigin(n, origin);
            }
            throw new Autodesk.Revit.Exceptions.InvalidOperationException("The curve loop is not planar.");
        }
    }
}
