// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a compound entity (spiral, line, spiral).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentSTS : AlignmentEntity
    {
        public AlignmentSubEntitySpiral SpiralIn { get; internal set; }
        public AlignmentSubEntityLine Tangent { get; internal set; }
        public AlignmentSubEntitySpiral SpiralOut { get; internal set; }
    }
}
