// Stand-in for the CAD host's road API (Autodesk.Civil.DatabaseServices.Styles): a link style.
namespace Autodesk.Civil.DatabaseServices.Styles
{
    public partial class LinkStyle : StyleBase
    {
        internal readonly DisplayStyle Link = new DisplayStyle();

        public DisplayStyle GetDisplayStylePlan()
        {
            return Link;
        }
    }
}
