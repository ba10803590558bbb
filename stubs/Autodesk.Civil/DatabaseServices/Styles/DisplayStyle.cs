// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): how a style component is drawn (its colour).
using Autodesk.AutoCAD.Colors;
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class DisplayStyle
    {
        public Color Color { get; set; }
    }
}
