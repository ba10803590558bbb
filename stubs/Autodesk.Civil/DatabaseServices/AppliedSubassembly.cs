// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices): a subassembly applied at one station, with its calculated points, links and shapes.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices
{
    public partial class AppliedSubassembly
    {
        public ObjectId SubassemblyId { get; internal set; }

        public CalculatedPointCollection Points { get; internal set; }

        public CalculatedLinkCollection Links { get; internal set; }

        public CalculatedShapeCollection Shapes { get; internal set; }
    }
}
