// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): a feature line style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class FeatureLineStyle : StyleBase
    {
        internal readonly DisplayStyle Line = new DisplayStyle();

        public DisplayStyle GetFeatureLineDisplayStylePlan()
        {
            return Line;
        }
    }
}
