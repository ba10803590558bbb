// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an alignment spiral entity.
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>The geometry is its spiral sub-entity's (AlignmentSubEntitySpiral.Corridor.cs).</summary>
    public partial class AlignmentSpiral : AlignmentEntity
    {
        private AlignmentSubEntitySpiral Sub { get { return new AlignmentSubEntitySpiral { Element = Element }; } }
        public double RadiusIn { get { return Sub.RadiusIn; } }
        public double RadiusOut { get { return Sub.RadiusOut; } }
        public SpiralDirectionType Direction { get { return Sub.Direction; } }
        /// <summary>
        /// Always Clothoid here, since the sub-entity's SpiralDefinition is fixed, unlike Civil 3D,
        /// which reports each spiral's own definition.
        /// </summary>
        public SpiralType SpiralDefinition { get { return Sub.SpiralDefinition; } }
        public double SPIAngle { get { return Sub.SPIAngle; } }
        public Point2d SPIPoint { get { return Sub.SPIPoint; } }
        public double LongTangent { get { return Sub.LongTangent; } }
        public double ShortTangent { get { return Sub.ShortTangent; } }
        public double SPIStation { get { return Sub.SPIStation; } }
        public double TotalX { get { return Sub.TotalX; } }
        public double TotalY { get { return Sub.TotalY; } }
    }
}
