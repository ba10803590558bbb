// Stand-in for the BIM host's API (Autodesk.Revit.DB): a bounded curve.
namespace Autodesk.Revit.DB
{
    public abstract partial class Curve : GeometryObject
    {
        public abstract XYZ GetEndPoint(int index);

        public abstract double Length { get; }

        public abstract Curve CreateTransformed(Transform transform);

        public abstract Curve CreateReversed();

        /// <summary>The reference other elements use to point at this curve (set when a model curve holds it).</summary>
        public Reference Reference { get; internal set; }
    }
}
