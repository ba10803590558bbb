/*
 * Lets callers query EvaluateExecution and run Generate without progress callbacks.
 */
using System.Windows.Media.Media3D;

namespace BrinoZa.Core.Generation
{
    public interface IEngine<T> where T : BridgeDescriptor
    {
        bool EvaluateExecution();
        void Generate(RoadPart roadPart, T descriptor, Point3D center);
    }
}
