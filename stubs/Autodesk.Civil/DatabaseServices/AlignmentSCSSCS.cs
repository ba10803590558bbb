// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a compound entity (spiral, arc, two spirals, arc, spiral).
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AlignmentSCSSCS : AlignmentEntity
    {
        public AlignmentSubEntitySpiral Spiral1 { get; internal set; }
        public AlignmentSubEntityArc Arc1 { get; internal set; }
        public AlignmentSubEntitySpiral Spiral2 { get; internal set; }
        public AlignmentSubEntitySpiral Spiral3 { get; internal set; }
        public AlignmentSubEntityArc Arc2 { get; internal set; }
        public AlignmentSubEntitySpiral Spiral4 { get; internal set; }
    }
}
