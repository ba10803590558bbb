/*
 * Requires a way to get tangent parameters, as a double array, at a point.
 */
using BrinoZa.Components.Viewer.Data;

namespace RoabrinoZaViewer.Data
{
    public interface IElement
    {
        double[] GetTangentParameters(SpaceXYZ PointF);
    }
}
