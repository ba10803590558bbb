// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a calculated point.
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class CalculatedPoint : CalculatedSubentity
    {
        /// <summary>(station, offset, elevation) against the baseline.</summary>
        public Point3d StationOffsetElevationToBaseline { get; internal set; }

        /// <summary>(station, offset, elevation) against the assembly's insertion point.</summary>
        public Point3d StationOffsetElevationToSubassembly { get; internal set; }
    }
}
