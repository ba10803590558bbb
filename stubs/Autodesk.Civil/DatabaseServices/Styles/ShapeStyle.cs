// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): a shape style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class ShapeStyle : StyleBase
    {
        internal readonly DisplayStyle Border = new DisplayStyle();
        internal readonly DisplayStyle AreaFill = new DisplayStyle();

        public DisplayStyle GetDisplayStylePlan(ShapeDisplayStyleType type)
        {
            return type == ShapeDisplayStyleType.AreaFill ? AreaFill : Border;
        }
    }
}
