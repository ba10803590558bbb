/*
 * Shows the bearings of the bridge as tabs, with one BBearingControl built for each BBearings
 * entry in the bridge's bearing list. A request to select a BBearingSet is passed on to the tab of
 * the BBearings that holds that set.
 */
using System.Linq;
using System.Windows.Forms;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    /// <summary>
    /// User control (control) to display and edit attributes of the bearings
    /// </summary>
    /// <seealso cref="REX.Bridges.Common.Resources.Dialogs.Bridge.BBearingControl" />
    public class BBearingsControl : BElementsControl<BBearings, Control>
    {

        #region Construction
        public BBearingsControl(BExtension extension) : base(extension) { }

        protected override IBElementControl<BBearings> NewElementControl(BBearings element)
            => new BBearingControl() { Element = element };
        #endregion

        #region Public method      

        /// <summary>
        /// Select the tab of the bearing geometry
        /// </summary>
        /// <param name="element">The bearingsSet</param>
        /// <returns></returns>
        public override bool SelectTab(BElement element)
        {
            var found = false;

            // Only a bearing set is resolved here; any other element type returns false without
            // reaching the base selection.
            if (element is BBearingSet)
            {
                // Searches the bearings that already have a control for the first one whose sets
                // include this set; if none does, the result is null and false is returned.
                var bearings = ElementControls.Keys.OfType<BBearings>().
                    Where(b => b.GetBearingSets().Contains(element as BBearingSet)).FirstOrDefault();

                if (bearings != null)
                {
                    found = base.SelectTab(bearings);
                }
            }

            return found;
        }
        #endregion

        #region Public Properties  
        /// <summary>
        /// The bridge must implement IBridgeWithBearings, otherwise this cast throws
        /// InvalidCastException whenever the list is read.
        /// </summary>
        public override BBindingList<BBearings> Elements => ((IBridgeWithBearings)(object)Bridge).Bearings;
        #endregion
    }
}
