// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): an alignment arc entity.
using Autodesk.AutoCAD.Geometry;
namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>The geometry is its arc sub-entity's (AlignmentSubEntityArc.Corridor.cs).</summary>
    public partial class AlignmentArc : AlignmentEntity
    {
        /// <summary>
        /// Each arc property builds a new arc sub-entity over this entity's shared element and
        /// reads its value from it, so values follow the current geometry.
        /// </summary>
        private AlignmentSubEntityArc Sub { get { return new AlignmentSubEntityArc { Element = Element }; } }
        public double Radius { get { return Sub.Radius; } }
        public bool Clockwise { get { return Sub.Clockwise; } }
        public double Delta { get { return Sub.Delta; } }
        public double StartDirection { get { return Sub.StartDirection; } }
        public double EndDirection { get { return Sub.EndDirection; } }
        public double ChordLength { get { return Sub.ChordLength; } }
        public double ExternalTangent { get { return Sub.ExternalTangent; } }
        public double MidOrdinate { get { return Sub.MidOrdinate; } }
        public double ExternalSecant { get { return Sub.ExternalSecant; } }
        public double PIStation { get { return Sub.PIStation; } }
        public Point2d PIPoint { get { return Sub.PIPoint; } }
        public Point2d CenterPoint { get { return Sub.CenterPoint; } }
    }
}
