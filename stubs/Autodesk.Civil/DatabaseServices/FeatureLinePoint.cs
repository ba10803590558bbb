// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a point of a corridor feature line.
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class FeatureLinePoint
    {
        public double Station { get; internal set; }

        public double Offset { get; internal set; }

        public Point3d XYZ { get; internal set; }

        /// <summary>True where the line starts again after stations without its point.</summary>
        public bool IsBreak { get; internal set; }
    }
}
