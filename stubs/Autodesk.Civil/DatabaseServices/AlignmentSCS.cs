// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a compound entity (spiral, arc, spiral).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentSCS : AlignmentEntity
    {
        public AlignmentSubEntitySpiral SpiralIn { get; internal set; }
        public AlignmentSubEntityArc Arc { get; internal set; }
        public AlignmentSubEntitySpiral SpiralOut { get; internal set; }
    }
}
