// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a compound entity (two spirals, arc, two spirals).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentSSCSS : AlignmentEntity
    {
        public AlignmentSubEntitySpiral Spiral1 { get; internal set; }
        public AlignmentSubEntitySpiral Spiral2 { get; internal set; }
        public AlignmentSubEntityArc Arc { get; internal set; }
        public AlignmentSubEntitySpiral Spiral3 { get; internal set; }
        public AlignmentSubEntitySpiral Spiral4 { get; internal set; }
    }
}
