// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): one item of a code set style.
using Autodesk.AutoCAD.DatabaseServices;
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class CodeSetStyleItem
    {
        public SubassemblySubentityStyleType StyleType { get; internal set; }

        public ObjectId MaterialAreaFillStyleId { get; internal set; }

        public ObjectId RenderMaterialStyleId { get; internal set; }
    }
}
