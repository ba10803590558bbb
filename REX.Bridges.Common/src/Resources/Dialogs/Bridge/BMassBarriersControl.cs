/*
 * Shows the mass barriers of the bridge as tabs, creating one BMassBarrierControl for each entry
 * in the bridge's barrier list and binding it to that barrier.
 */
using System.Windows.Forms;
using REX.Bridges.Common.Bridge;
using REX.Bridges.Common.Bridge.Interfaces;
using REX.Bridges.Common.Collections;
using REX.Bridges.Common.Extension;

namespace REX.Bridges.Common.Resources.Dialogs.Bridge
{
    /// <summary>
    /// User control (control) to display and edit attributes of the mass barriers
    /// </summary>
    /// <seealso cref="REX.Bridges.Common.Resources.Dialogs.Bridge.BMassBarrierControl" />
    public class BMassBarriersControl : BElementsControl<BMassBarrier, Control>
    {
        #region Construction
        public BMassBarriersControl(BExtension extension) : base(extension) { }

        protected override IBElementControl<BMassBarrier> NewElementControl(BMassBarrier element)
            => new BMassBarrierControl() { Element = element };
        #endregion

        #region Public Properties  
        /// <summary>
        /// The bridge must implement IBridgeWithBarriers, otherwise this cast throws
        /// InvalidCastException whenever the list is read.
        /// </summary>
        public override BBindingList<BMassBarrier> Elements => ((IBridgeWithBarriers)(object)Bridge).Barriers;
        #endregion
    }

}
